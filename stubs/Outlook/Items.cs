// Stand-in for Outlook's Items, the items of a folder.
namespace Outlook
{
    public class Items : Collection<object>
    {
        /// <summary>
        /// Makes an item of the message class IPM.Contact, IPM.DistList or IPM.Appointment.
        /// </summary>
        public object Add(string messageClass)
        {
            object item = messageClass == "IPM.Contact" ? new ContactItem() : messageClass == "IPM.DistList" ? (object)new DistListItem() : new AppointmentItem();
            List.Add(item);
            return item;
        }
    }
}
