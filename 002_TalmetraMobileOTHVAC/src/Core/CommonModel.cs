/*
 * Model that adds a name, description, system name and active flag to the inherited Id.
 */
namespace Talmetra.Mobile.OTHVAC.Core
{
    public class CommonModel : BaseModel
    {
        public string Name { get; set; }
        public string Description { get; set; }
        public string SystemName { get; set; }
        public bool Active { get; set; }
    }
}
