using MetroTwit.Extensibility;
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows;
using System.Net;
using MetroTwit.Extensibility.Models;
using System.Web;

namespace MetroTwit.Extensibility
{
    #region "Response Classes"

    /// <summary>
    /// A plain data holder with public setters and no constructor. Both strings are null on a new
    /// instance until something assigns them.
    /// </summary>
    public class PreTweetCreationResponse
    {
        /// <summary>
        /// TweetContent and Error can both be set on the same instance. Nothing in this class makes
        /// them exclusive, so one cannot be inferred from the other.
        /// </summary>
        public string TweetContent { get; set; }
        public string Error { get; set; }
    }

    /// <summary>
    /// Only an Error string is carried, so it is null on a new instance until assigned.
    /// </summary>
    public class PostTweetCreationResponse
    {
        public string Error { get; set; }
    }

    /// <summary>
    /// Both strings are null on a new instance. As with the other responses, an address and an
    /// error can be present together.
    /// </summary>
    public class MapReverseGeoLookupResponse
    {
        public string ExpandedAddress { get; set; }
        public string Error { get; set; }
    }

    #endregion

    #region "Extensibility Interfaces"

    #region "Service Interfaces"

    /// <summary>
    /// This interface acts as the main interface into the different services provided by MetroTwit.
    /// </summary>
    public interface ICoreServices
    {
        /// <summary>
        /// This method is used to get an instance of the SettingsService
        /// </summary>
        /// <param name="AddinType">This is done so that each service can have its own setting storage namespace. This value should be addin's assembly type that is being invoked with the AddinManager.GetAssemblyType method.</param>
        /// <returns>This will return an implementation of the ISettingsService interface</returns>
        ISettingsService SettingService(Type AddinType);

        /// <summary>
        /// This property is used to retrieve the instance of the IRestService implementation
        /// </summary>
        IRestService RestService { get; }

        /// <summary>
        /// This property is used to retrieve the instance of the IMessageDialogService implementation
        /// </summary>
        IMessageDialogService MessageDialogService { get; }
    }

    /// <summary>
    /// This interface acts as a way for addin developers to be able to use standard REST services.
    /// </summary>
    public interface IRestService
    {

        /// <summary>
        /// This method is used to invoke a REST service on a server.
        /// </summary>
        /// <param name="uri">This value should be the URI that you are going to use.</param>
        /// <param name="method">This should be a standard HTTP method</param>
        /// <param name="RequestResponseType">This should always be "application/json"</param>
        /// <param name="customHttpHeaderValues">These are the custom http header values that require you to use a dictionary of "key" and "value"</param>
        /// <param name="urlEncodedFormValues">If you are doing a POST or PUT operation where you want to send values these should be sent with this parameter.
        /// Do not send values both with this and the urlEncodedString, this field must be NULL if urlEncodedString is used for this method call.</param>
        /// <param name="urlEncodedString">If you are doing a POST or PUT operation where you want to send values these should be sent with this parameter.
        /// Only send values through this parameter or the urlEncodeFormValues, do not send values both with this and the urlEncodedFormValues, this field
        /// must be NULL if urlEncodedFormValues is used for this method call.</param>
        /// <returns>This returns an object that implements the IRestResponse interface.</returns>
        IRestResponse InvokeRestServices(Uri uri, string method, string RequestResponseType, Dictionary<string, string> customHttpHeaderValues = null, Dictionary<string, string> urlEncodedFormValues = null, string urlEncodedString = null);

    }

    /// <summary>
    /// This interface gives the user control of message dialogs that they want to show, this way the addin acts native to MetroTwit.
    /// </summary>
    public interface IMessageDialogService
    {
        ///<Summary>
        ///Displays a message box that has a message.  
        ///<list type="bullet">
        ///<item>
        ///<param name="messageBoxText"> A System.String that specifies the text to display.</param>
        ///</item>
        ///<item>
        ///<param name="caption">A System.String that specifies the title bar caption to display.</param>
        ///</item>
        ///<item>
        ///<param name="button"> A System.Windows.MessageBoxButton value that specifies which button or buttons to display.</param>
        ///</item>
        ///<item>
        ///<param name="defaultResult"> A System.Windows.MessageBoxResult value that specifies the default result of the message box.</param>
        ///</item>
        ///<item>
        ///<returns>MessageBoxResult</returns>
        ///</item>
        ///</list>
        // </Summary> 
        MessageBoxResult InvokeShow(string messageBoxText, string caption, MessageBoxButton button, MessageBoxResult defaultResult);

        ///<Summary>
        ///Displays a message box that has a message and that is modal to the specified owner window.
        ///<list type="bullet">
        ///<item>
        ///<param name="owner">The owner window.</param>
        ///</item>
        ///<item>
        ///<param name="messageBoxText"> A System.String that specifies the text to display.</param>
        ///</item>
        ///<item>
        ///<param name="caption">A System.String that specifies the title bar caption to display.</param>
        ///</item>
        ///<item>
        ///<param name="button"> A System.Windows.MessageBoxButton value that specifies which button or buttons to display.</param>
        ///</item>
        ///<item>
        ///<param name="defaultResult"> A System.Windows.MessageBoxResult value that specifies the default result of the message box.</param>
        ///</item>
        ///<item>
        ///<returns>MessageBoxResult</returns>
        ///</item>
        ///</list>
        // </Summary> 
        MessageBoxResult InvokeShow(Window owner, string messageBoxText, string caption, MessageBoxButton button, MessageBoxResult defaultResult);


        ///<Summary>
        ///Opens a new message dialog that will not block the thread and act as a non modal window.
        ///<list type="bullet">
        ///<item>
        ///<param name="messageBoxText"> A System.String that specifies the text to display.</param>
        ///</item>
        ///<item>
        ///<param name="caption"> A System.String that specifies the title bar caption to display.</param>
        ///</item>
        ///</list>
        // </Summary> 
        void InvokeShowNonModal(string messageBoxText, string caption);
    }

    /// <summary>
    /// This interface provides the necessary code for implementing the IRestService interface
    /// This interface is implemented by the RestService class and gives all of the command
    /// values that the get set in the class and later retrieved.
    /// </summary>
    public interface IRestResponse
    {
        /// <summary>
        /// The interface declares setters, so any holder of an IRestResponse can overwrite the
        /// status after the call has returned.
        /// </summary>
        HttpStatusCode StatusCode { get; set; }
        /// <summary>
        /// The body is exposed only as a string. A non-text response has to be converted before it
        /// can be carried here.
        /// </summary>
        string Content { get; set; }
    }

    /// <summary>
    /// This interface is used as a foundation for the providing of settings storage
    /// through the SettingService class.
    /// </summary>
    public interface ISettingsService
    {
        /// <summary>
        /// This is the basic method for storing settings of a specific type defined by the 
        /// developer.  This method uses a dictionary where the key is the object's metrotwit id,
        /// and the value is the particular object that the setting is to be applied to.
        /// </summary>
        /// <param name="targetObjectToSave">
        /// This is the dictionary that contains the key and the settings object
        /// either a MetroTwitApplicationSettings or MetroTwitAccount
        /// that is going to be saved.  This object in its self is a list with a
        /// key and a MetroTwitApplicationSettings or MetroTwitAccount object
        /// that will be saved.
        /// </param>
        void SaveObject<T>(Dictionary<decimal, T> targetObjectToSave);

        /// <summary>
        /// This is the basic method for storing one object of a specific type defined by the 
        /// developer.  
        /// </summary>
        /// <param name="targetObjectToSave">
        /// This is object that is going to be saved and stored.
        /// </param>
        void SaveSingleObject<T>(T targetObjectToSave);
        
        /// <summary>
        /// This is the method used to retrieve settings stored through the save object method.
        /// You must tell the method what data type of object it is returning by filling in the "type" parameter 
        /// with a type of that that is being returned.
        /// </summary>
        /// <param name="type">
        /// This parameter should be a new instance of the same type of class that you are
        /// returning, for example new MetroTwitApplicationSetting()
        /// This serves the purpose of telling the compiler what type the 
        /// retriving method is.
        /// </param>
        /// <returns>
        /// A System.Collections.Generic.Dictionary(Of decimal, T) value that can be enumerated through
        /// with the "foreach" loop
        /// </returns>
        Dictionary<decimal, T> LoadObject<T>(T type);

        /// <summary>
        /// This is the method used to retrieve settings stored through the save single object method.
        /// You must tell the method what data type of object it is returning by filling in the "type" parameter 
        /// with a type of that that is being returned.
        /// </summary>
        /// <param name="type">
        /// This parameter should be a new instance of the same type of class that you are
        /// returning, for example new MetroTwitApplicationSetting()
        /// This serves the purpose of telling the compiler what type the 
        /// retriving method is.
        /// </param>
        /// <returns>
        /// Returns the instance of the single object that you stored.
        /// </returns>
        T LoadSingleObject<T>(T type);

    }

    #endregion

    #region "Service Provider Interfaces"

    /// <summary>
    /// Upload providers expose only a name, an identifier and the upload call. Unlike URL
    /// shorteners, they have no settings members here.
    /// </summary>
    public interface IImageUploadService
    {
        /// <summary>
        /// Name and UniqueID are separate read-only strings, so a provider's display text and its
        /// identifier can differ.
        /// </summary>
        string Name {get;}
        string UniqueID {get;}
        /// <summary>
        /// The return type is an Action delegate rather than a result value. This signature
        /// therefore carries no uploaded link or status back to the caller by itself.
        /// </summary>
        Action UploadImage(ImageUploadRequest uploadRequest);
    }

    /// <summary>
    /// Shortening providers add account-scoped settings members on top of the name, the identifier
    /// and the shortening call.
    /// </summary>
    public interface IURLShorteningService
    {
        /// <summary>
        /// Name and UniqueID are separate read-only strings, so the shown text can differ from the
        /// identifier.
        /// </summary>
        string Name { get; }
        string UniqueID { get; }
        /// <summary>
        /// The account ID is a decimal, the same key type ISettingsService uses in its
        /// dictionaries. It can therefore serve directly as the key when a provider stores
        /// per-account settings.
        /// </summary>
        string ShortenURL(decimal TwitterAccountID, string originalURL);
        /// <summary>
        /// Unlike GetUISettings and ValidateSettings, SaveSettings and CancelSaveSettings take no
        /// account ID. Any account-specific state they commit or discard has to be tracked by the
        /// implementation itself.
        /// </summary>
        void SaveSettings();
        void CancelSaveSettings();
        bool HasSettings { get; }
        /// <summary>
        /// The returned control is a WPF UserControl, so it belongs to the thread that created it
        /// and must be used from that UI thread.
        /// </summary>
        UserControl GetUISettings(decimal TwitterAccountID);
        /// <summary>
        /// Validation is asked per account, matching GetUISettings, so the same ID should be passed
        /// to both for one settings screen.
        /// </summary>
        bool ValidateSettings(decimal TwitterAccountID);
    }

    #endregion

    #endregion

}
