/*
 * Constants whose values are Outlook contact property names. ReadContact enumerates every public
 * field here by reflection and copies each value that also names a string property of OlContact,
 * so adding a constant with such a name adds a field to every load.
 */
namespace PriviZo.SDK.COM_InterOP
{
    public class OutlookLabel
    {
        /// <summary>
        /// Used directly by GetDate; its OlContact property is DateTime?, so the reflection loop
        /// skips it.
        /// </summary>
        public const string Anniversary = "Anniversary";
        public const string AssistantTelephoneNumber = "AssistantTelephoneNumber";
        public const string BusinessFaxNumber = "BusinessFaxNumber";
        public const string BusinessTelephoneNumber = "BusinessTelephoneNumber";
        public const string Business2TelephoneNumber = "Business2TelephoneNumber";
        public const string CallbackTelephoneNumber = "CallbackTelephoneNumber";
        public const string CarTelephoneNumber = "CarTelephoneNumber";
        public const string Home2TelephoneNumber = "Home2TelephoneNumber";
        public const string HomeFaxNumber = "HomeFaxNumber";
        public const string HomeTelephoneNumber = "HomeTelephoneNumber";
        public const string ISDNNumber = "ISDNNumber";
        public const string MobileTelephoneNumber = "MobileTelephoneNumber";
        public const string OtherFaxNumber = "OtherFaxNumber";
        public const string PagerNumber = "PagerNumber";
        public const string PrimaryTelephoneNumber = "PrimaryTelephoneNumber";
        public const string RadioTelephoneNumber = "RadioTelephoneNumber";
        public const string TelexNumber = "TelexNumber";
        public const string TTYTDDTelephoneNumber = "TTYTDDTelephoneNumber";
        public const string OtherTelephoneNumber = "OtherTelephoneNumber";
        public const string Email1Address = "Email1Address";
        public const string Email2Address = "Email2Address";
        public const string Email3Address = "Email3Address";
        public const string InternetFreeBusyAddress = "InternetFreeBusyAddress";
        public const string BusinessHomePage = "BusinessHomePage";
        public const string WebPage = "WebPage";
        /// <summary>
        /// Prefixes for GetAddress; no OlContact property has these names, so the reflection loop
        /// ignores them.
        /// </summary>
        public const string Business = "Business";
        public const string Home = "Home";
        public const string Other = "Other";
    }
}
