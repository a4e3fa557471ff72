namespace EditLorlarix
{
    /// <summary>
    /// One room of zone.txt: its name, icon, the device list text and the hotel controller's
    /// address; every value is null until set.
    /// </summary>
    class RoomObject
    {
        public string Room_name { get; set; }
        public string Room_icon_value { get; set; }
        public string Room_devices_string { get; set; }
        public string Room_hotel_ip { get; set; }
        public string Room_hotel_port { get; set; }
        public string Room_hotel_mac { get; set; }
        public string Room_hotel_password { get; set; }
    }
}
