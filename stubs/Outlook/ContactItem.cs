// Stand-in for Outlook's ContactItem, with the properties that the library reads.
using System;
using System.IO;

namespace Outlook
{
    public class ContactItem
    {
        public int Class => 40;
        public string FirstName { get; set; }
        public string MiddleName { get; set; }
        public string LastName { get; set; }
        public string NickName { get; set; }
        public string Suffix { get; set; }
        public string Title { get; set; }
        public string CompanyName { get; set; }
        public string Department { get; set; }
        public string JobTitle { get; set; }
        public string Body { get; set; }

        /// <summary>
        /// Outlook gives 4501-01-01 for a date that is not set.
        /// </summary>
        public DateTime Birthday { get; set; } = new DateTime(4501, 1, 1);
        public DateTime Anniversary { get; set; } = new DateTime(4501, 1, 1);

        public string AssistantTelephoneNumber { get; set; }
        public string BusinessFaxNumber { get; set; }
        public string BusinessTelephoneNumber { get; set; }
        public string Business2TelephoneNumber { get; set; }
        public string CallbackTelephoneNumber { get; set; }
        public string CarTelephoneNumber { get; set; }
        public string Home2TelephoneNumber { get; set; }
        public string HomeFaxNumber { get; set; }
        public string HomeTelephoneNumber { get; set; }
        public string ISDNNumber { get; set; }
        public string MobileTelephoneNumber { get; set; }
        public string OtherFaxNumber { get; set; }
        public string PagerNumber { get; set; }
        public string PrimaryTelephoneNumber { get; set; }
        public string RadioTelephoneNumber { get; set; }
        public string TelexNumber { get; set; }
        public string TTYTDDTelephoneNumber { get; set; }
        public string OtherTelephoneNumber { get; set; }
        public string Email1Address { get; set; }
        public string Email2Address { get; set; }
        public string Email3Address { get; set; }
        public string InternetFreeBusyAddress { get; set; }
        public string BusinessHomePage { get; set; }
        public string WebPage { get; set; }

        public string BusinessAddressStreet { get; set; }
        public string BusinessAddressCity { get; set; }
        public string BusinessAddressState { get; set; }
        public string BusinessAddressPostalCode { get; set; }
        public string BusinessAddressCountry { get; set; }
        public string HomeAddressStreet { get; set; }
        public string HomeAddressCity { get; set; }
        public string HomeAddressState { get; set; }
        public string HomeAddressPostalCode { get; set; }
        public string HomeAddressCountry { get; set; }
        public string OtherAddressStreet { get; set; }
        public string OtherAddressCity { get; set; }
        public string OtherAddressState { get; set; }
        public string OtherAddressPostalCode { get; set; }
        public string OtherAddressCountry { get; set; }

        /// <summary>
        /// Attachments can be added only through AddPicture here, unlike Outlook, whose Attachments
        /// also has Add.
        /// </summary>
        public Collection<Attachment> Attachments { get; } = new Collection<Attachment>();

        public bool HasPicture { get; private set; }

        /// <summary>
        /// Keeps the picture as the attachment ContactPicture.jpg, as Outlook does.
        /// </summary>
        public void AddPicture(string path)
        {
            // Each call adds another attachment here, unlike Outlook, where AddPicture replaces a
            // picture the contact already has.
            Attachments.List.Add(new Attachment("ContactPicture.jpg", File.ReadAllBytes(path)));
            HasPicture = true;
        }
    }
}
