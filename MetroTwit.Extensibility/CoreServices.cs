using System;

namespace MetroTwit.Extensibility
{
    /// <summary>
    /// The services that MetroTwit creates and hands to the addins.
    /// </summary>
    public class CoreServices : ICoreServices
    {
        /// <summary>
        /// One instance serves every caller. Responses come back as new RestService objects, so
        /// this one's StatusCode and Content stay unset.
        /// </summary>
        private readonly RestService restService = new RestService();

        public ISettingsService SettingService(Type AddinType)
        {
            // A new service each call. Its only state is the folder, so two instances for the same
            // type read and write the same files.
            return new SettingService(AddinType);
        }

        public IRestService RestService
        {
            get { return restService; }
        }

        /// <summary>
        /// Created only when asked for, as it needs WPF.
        /// </summary>
        public IMessageDialogService MessageDialogService
        {
            // A new instance on every get.
            get { return new MessageDialogService(); }
        }
    }
}
