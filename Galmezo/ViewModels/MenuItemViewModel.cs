namespace Galmezo.ViewModels
{
    /// <summary>
    /// One entry of the side menu; PageName is the key NavigationService knows its page by.
    /// </summary>
    public class MenuItemViewModel
    {
        public string Icon { get; set; }
        public string Title { get; set; }
        public string PageName { get; set; }
    }
}
