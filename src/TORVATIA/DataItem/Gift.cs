namespace TORVATIA.DataItem
{
    /// <summary>
    /// What an event gives when it is completed: one piece of equipment.
    /// </summary>
    public class Gift
    {
        public int EquipmentID;

        public Gift(int equipmentID)
        {
            EquipmentID = equipmentID;
        }

        public void GiveGift()
        {
            CoreDataShop.PurchaseEquipment(EquipmentID);
        }
    }
}
