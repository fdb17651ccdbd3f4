/*
 * Backs the login form with plain Email and Password properties and an environment picker. The
 * picker's three options are built in the constructor, and the one matching
 * Constants.SelectedEnvironment is preselected.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using TalmetraCore = Talmetra.Mobile.OTHVAC.Core;

namespace Talmetra.Mobile.OTHVAC.ViewModels
{
    public class LoginViewModel : BaseViewModel
    {
        TalmetraCore.CommonModel _selectedEnvironmentOption;
        /// <summary>
        /// These are auto-properties, so changes to them raise no property-changed notification.
        /// </summary>
        public string Email { get; set; }
        public string Password { get; set; }
        public TalmetraCore.CommonModel SelectedEnvironmentOption
        {
            get { return _selectedEnvironmentOption; }
            set
            {
                SetProperty(ref _selectedEnvironmentOption, value);
            }
        }
        List<TalmetraCore.CommonModel> _environmentOptions = new List<TalmetraCore.CommonModel>();
        public List<TalmetraCore.CommonModel> EnvironmentOptions
        {
            get { return _environmentOptions; }
            private set
            {
                SetProperty(ref _environmentOptions, value);
            }
        }
        public LoginViewModel()
        {
            Title = "Login";
            SubTitle = "Please provide your work email";
            ErrorMessage = string.Empty;
            // Must run before the selection below, which searches this list.
            InitEnvironmentOptions();
            // Single throws unless exactly one option has the Id of the configured environment, so
            // that constant must map to Development, Integration or Production.
            SelectedEnvironmentOption = EnvironmentOptions.Where(p => p.Id == (int)TalmetraCore.Constants.SelectedEnvironment).Single();
        }

        private void InitEnvironmentOptions()
        {
            // Adds to the backing field directly, so no change notification is raised for
            // EnvironmentOptions. Each Id is the integer value of its EnvironmentType member.
            _environmentOptions.Add(new TalmetraCore.CommonModel() { Id = (int)Models.Enums.EnvironmentType.Development, Name = "Development" });
            _environmentOptions.Add(new TalmetraCore.CommonModel() { Id = (int)Models.Enums.EnvironmentType.Integration, Name = "Integration" });
            _environmentOptions.Add(new TalmetraCore.CommonModel() { Id = (int)Models.Enums.EnvironmentType.Production, Name = "Production" });
        }
    }
}
