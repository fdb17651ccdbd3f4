/*
 * Contract for showing an alert with a title, a message, two buttons and a cancel option, answered
 * asynchronously with a string.
 */
using System.Threading.Tasks;

namespace Talmetra.Mobile.OTHVAC.Services
{
    public interface IAlertService
    {
        Task<string> Display(string title, string message, string firstButton, string secondButton, string cancel);
    }
}
