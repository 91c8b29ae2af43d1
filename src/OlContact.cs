/*
 * Holds one Outlook contact as plain values, filled by OlContactProvider.ReadContact. Most string
 * properties are set by reflection: ReadContact looks up each OutlookLabel constant's value as a
 * property name here, so renaming one of those properties silently stops it from being filled. A
 * null date, a null Picture or a null address means Outlook had nothing for that field.
 */
using System;
using System.Drawing;

namespace PriviZo.SDK.COM_InterOP
{
    public class OlContact
    {
        public OlContact() { }

        /// <summary>
        /// The folder name is the ContactDict key under which the provider files this contact.
        /// </summary>
        public OlContact(string foldername)
        {
            mFolder = foldername;
        }

        private string mFolder;



        public string Folder
        {
            get { return mFolder; }
            set { mFolder = value; }
        }
        /// <summary>
        /// First, middle and last name together decide conflicts: a later contact whose three names
        /// equal an earlier one's, with null matching null, raises ConflictData.
        /// </summary>
        private string mLastName;

        public string LastName
        {
            get { return mLastName; }
            set { mLastName = value; }
        }

        private string mMiddleName;

        public string MiddleName
        {
            get { return mMiddleName; }
            set { mMiddleName = value; }
        }

        private string mFirstName;

        public string FirstName
        {
            get { return mFirstName; }
            set { mFirstName = value; }
        }

        private string mNickName;

        public string NickName
        {
            get { return mNickName; }
            set { mNickName = value; }
        }

        private string mSuffix;

        public string Suffix
        {
            get { return mSuffix; }
            set { mSuffix = value; }
        }

        private string mTitle;

        public string Title
        {
            get { return mTitle; }
            set { mTitle = value; }
        }

        /// <summary>
        /// Set explicitly from Outlook's CompanyName, because the names differ and the reflection
        /// loop matches names exactly.
        /// </summary>
        private string mCompany;

        public string Company
        {
            get { return mCompany; }
            set { mCompany = value; }
        }

        private string mDepartment;

        public string Department
        {
            get { return mDepartment; }
            set { mDepartment = value; }
        }

        private string mJobTitle;

        public string JobTitle
        {
            get { return mJobTitle; }
            set { mJobTitle = value; }
        }

        /// <summary>
        /// The contact's notes text, read from Outlook's Body.
        /// </summary>
        private string mBody;

        public string Body
        {
            get { return mBody; }
            set { mBody = value; }
        }
        /// <summary>
        /// Null when Outlook returns its no-date value, otherwise the stored date.
        /// </summary>
        private DateTime? mBirthday;

        public DateTime? Birthday
        {
            get { return mBirthday; }
            set { mBirthday = value; }
        }

        /// <summary>
        /// Copied from Outlook; when true, the provider searches the attachments for the picture.
        /// </summary>
        private bool mHasPicture;

        public bool HasPicture
        {
            get { return mHasPicture; }
            set { mHasPicture = value; }
        }


        /// <summary>
        /// Decoded from the ContactPicture.jpg attachment over a MemoryStream that stays open; null
        /// when HasPicture is false or no attachment has that name. OlContact never disposes it.
        /// </summary>
        private Image mPicture;

        public Image Picture
        {
            get { return mPicture; }
            set { mPicture = value; }
        }

        /// <summary>
        /// Filled through GetDate with OutlookLabel.Anniversary; the reflection loop skips it
        /// because its type is not string.
        /// </summary>
        private DateTime? mAnniversary;

        public DateTime? Anniversary
        {
            get { return mAnniversary; }
            set { mAnniversary = value; }
        }

        /// <summary>
        /// This property and each telephone and fax number below have a matching OutlookLabel
        /// constant and are filled only by the reflection loop.
        /// </summary>
        private string mAssistantTelephoneNumber;

        public string AssistantTelephoneNumber
        {
            get { return mAssistantTelephoneNumber; }
            set { mAssistantTelephoneNumber = value; }
        }

        private string mBusinessFaxNumber;

        public string BusinessFaxNumber
        {
            get { return mBusinessFaxNumber; }
            set { mBusinessFaxNumber = value; }
        }

        private string mBusiness2TelephoneNumber;

        public string Business2TelephoneNumber
        {
            get { return mBusiness2TelephoneNumber; }
            set { mBusiness2TelephoneNumber = value; }
        }

        private string mBusinessTelephoneNumber;

        public string BusinessTelephoneNumber
        {
            get { return mBusinessTelephoneNumber; }
            set { mBusinessTelephoneNumber = value; }
        }

        private string mCallbackTelephoneNumber;

        public string CallbackTelephoneNumber
        {
            get { return mCallbackTelephoneNumber; }
            set { mCallbackTelephoneNumber = value; }
        }

        private string mCarTelephoneNumber;

        public string CarTelephoneNumber
        {
            get { return mCarTelephoneNumber; }
            set { mCarTelephoneNumber = value; }
        }

        private string mHome2TelephoneNumber;

        public string Home2TelephoneNumber
        {
            get { return mHome2TelephoneNumber; }
            set { mHome2TelephoneNumber = value; }
        }

        private string mHomeFaxNumber;

        public string HomeFaxNumber
        {
            get { return mHomeFaxNumber; }
            set { mHomeFaxNumber = value; }
        }

        private string mHomeTelephoneNumber;

        public string HomeTelephoneNumber
        {
            get { return mHomeTelephoneNumber; }
            set { mHomeTelephoneNumber = value; }
        }

        private string mISDNNumber;

        public string ISDNNumber
        {
            get { return mISDNNumber; }
            set { mISDNNumber = value; }
        }

        private string mMobileTelephoneNumber;

        public string MobileTelephoneNumber
        {
            get { return mMobileTelephoneNumber; }
            set { mMobileTelephoneNumber = value; }
        }

        private string mOtherFaxNumber;

        public string OtherFaxNumber
        {
            get { return mOtherFaxNumber; }
            set { mOtherFaxNumber = value; }
        }

        private string mPagerNumber;

        public string PagerNumber
        {
            get { return mPagerNumber; }
            set { mPagerNumber = value; }
        }

        private string mPrimaryTelephoneNumber;

        public string PrimaryTelephoneNumber
        {
            get { return mPrimaryTelephoneNumber; }
            set { mPrimaryTelephoneNumber = value; }
        }

        private string mRadioTelephoneNumber;

        public string RadioTelephoneNumber
        {
            get { return mRadioTelephoneNumber; }
            set { mRadioTelephoneNumber = value; }
        }

        private string mTelexNumber;

        public string TelexNumber
        {
            get { return mTelexNumber; }
            set { mTelexNumber = value; }
        }

        private string mTTYTDDTelephoneNumber;

        public string TTYTDDTelephoneNumber
        {
            get { return mTTYTDDTelephoneNumber; }
            set { mTTYTDDTelephoneNumber = value; }
        }

        private string mOtherTelephoneNumber;

        public string OtherTelephoneNumber
        {
            get { return mOtherTelephoneNumber; }
            set { mOtherTelephoneNumber = value; }
        }

        /// <summary>
        /// The three e-mail addresses are filled by name through the same reflection loop.
        /// </summary>
        private string mEmail1Address;

        public string Email1Address
        {
            get { return mEmail1Address; }
            set { mEmail1Address = value; }
        }

        private string mEmail2Address;

        public string Email2Address
        {
            get { return mEmail2Address; }
            set { mEmail2Address = value; }
        }

        private string mEmail3Address;

        public string Email3Address
        {
            get { return mEmail3Address; }
            set { mEmail3Address = value; }
        }

        /// <summary>
        /// Filled by reflection like the numbers and stored as text with no format check.
        /// </summary>
        private string mInternetFreeBusyAddress;

        public string InternetFreeBusyAddress
        {
            get { return mInternetFreeBusyAddress; }
            set { mInternetFreeBusyAddress = value; }
        }

        /// <summary>
        /// Both web fields are filled by reflection and kept as plain strings.
        /// </summary>
        private string mBusinessHomePage;

        public string BusinessHomePage
        {
            get { return mBusinessHomePage; }
            set { mBusinessHomePage = value; }
        }

        private string mWebPage;

        public string WebPage
        {
            get { return mWebPage; }
            set { mWebPage = value; }
        }

        /// <summary>
        /// Built by GetAddress with the Business prefix; null when all five address parts are
        /// empty.
        /// </summary>
        private OlContactAddress mBusinessAddress;

        public OlContactAddress BusinessAddress
        {
            get { return mBusinessAddress; }
            set { mBusinessAddress = value; }
        }

        /// <summary>
        /// The same rule with the Home prefix, e.g. HomeAddressCity.
        /// </summary>
        private OlContactAddress mHomeAddress;

        public OlContactAddress HomeAddress
        {
            get { return mHomeAddress; }
            set { mHomeAddress = value; }
        }

        /// <summary>
        /// The same rule with the Other prefix.
        /// </summary>
        private OlContactAddress mOtherAddress;

        public OlContactAddress OtherAddress
        {
            get { return mOtherAddress; }
            set { mOtherAddress = value; }
        }
    }
}
