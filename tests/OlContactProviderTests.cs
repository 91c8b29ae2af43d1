using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Outlook;
using Xunit;

namespace PriviZo.SDK.COM_InterOP.Tests
{
    [Collection("Outlook")]
    public class OlContactProviderTests
    {
        private readonly MAPIFolder contacts;

        public OlContactProviderTests()
        {
            Outlook.Application.Reset();
            contacts = new Outlook.Application().GetNamespace("MAPI").GetDefaultFolder(OlDefaultFolders.olFolderContacts);
        }

        private static ContactItem AddContact(MAPIFolder folder, string firstName, string lastName)
        {
            ContactItem contact = (ContactItem)folder.Items.Add("IPM.Contact");
            contact.FirstName = firstName;
            contact.LastName = lastName;
            return contact;
        }

        [Fact]
        public void LoadsEveryContactOfEveryContactsFolder()
        {
            ContactItem ann = AddContact(contacts, "Ann", "Lee");
            ann.CompanyName = "Acme";
            ann.Birthday = new DateTime(1980, 5, 17);
            ann.MobileTelephoneNumber = "555-0100";
            ann.HomeAddressPostalCode = "12345";
            // AddPicture reads bytes from a path, so the picture goes through a real temporary
            // JPEG, and the loaded Picture is expected to be 3 pixels wide.
            string picturePath = Path.GetTempFileName();
            using (Bitmap bitmap = new Bitmap(3, 2))
            {
                bitmap.Save(picturePath, ImageFormat.Jpeg);
            }
            ann.AddPicture(picturePath);
            // The distribution list is not a contact, so progress counts only two items: 1/2, then
            // 2/2.
            contacts.Items.Add("IPM.DistList");
            AddContact(contacts.Folders.Add("Friends"), "Bob", "Stone");
            List<string> events = new List<string>();

            using (OlContactProvider provider = new OlContactProvider())
            {
                provider.LoadingProgress += (current, total) => events.Add(current + "/" + total);
                provider.LoadingCompleted += processType => events.Add(processType.ToString());
                provider.Load();

                OlContact loadedAnn = Assert.Single(provider.ContactDict["Contacts"]);
                // The unset Anniversary keeps 4501-01-01 in the stub and is expected back as null,
                // as is BusinessAddress with no business fields set.
                Assert.Equal(new object[] { "Contacts", "Acme", new DateTime(1980, 5, 17), null, "555-0100", "12345", null, true, 3 },
                    new object[] { loadedAnn.Folder, loadedAnn.Company, loadedAnn.Birthday, loadedAnn.Anniversary, loadedAnn.MobileTelephoneNumber,
                        loadedAnn.HomeAddress.Zip, loadedAnn.BusinessAddress, loadedAnn.HasPicture, loadedAnn.Picture.Width });
                OlContact loadedBob = Assert.Single(provider.ContactDict["Friends"]);
                Assert.Equal(new object[] { "Bob", "Stone", null, false }, new object[] { loadedBob.FirstName, loadedBob.LastName, loadedBob.Birthday, loadedBob.HasPicture });
                Assert.Equal(new[] { loadedAnn, loadedBob }, provider.OlContactList);
                Assert.Equal(new[] { "1/2", "2/2", "Import" }, events);
            }
        }

        [Fact]
        public void RaisesConflictDataForANameAlreadyLoadedAndReadsAfreshOnASecondLoad()
        {
            AddContact(contacts, "Ann", "Lee");
            AddContact(contacts.Folders.Add("Work"), "Ann", "Lee");
            List<object> conflicts = new List<object>();

            using (OlContactProvider provider = new OlContactProvider())
            {
                provider.ConflictData += (loadedData, conflictData) => conflicts.AddRange(new[] { loadedData, conflictData });
                provider.Load();
                // The one pair raised is the earlier Ann Lee, then the later one, so it equals
                // OlContactList in order.
                Assert.Equal(provider.OlContactList, conflicts);

                // A second Load is expected to start afresh: the list holds two contacts, not
                // four, and Work holds one.
                provider.Load();
                Assert.Equal(2, provider.OlContactList.Count);
                Assert.Single(provider.ContactDict["Work"]);
            }
        }
    }
}
