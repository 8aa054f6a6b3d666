/*
 * Builds one MainViewModel when constructed and exposes it through the public Main property, which
 * callers can read or replace.
 */
namespace Galmezo.Infrastructure
{
    using ViewModels;

    public class InstanceLocator
    {
        #region Constructors

        public InstanceLocator()
        {
            Main = new MainViewModel();
        }

        #endregion

        #region Properties

        public MainViewModel Main { get; set; }

        #endregion
    }
}
