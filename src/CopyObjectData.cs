/*
 * Holds the eight text values of one row: subnet, device id, device type, four object values and a
 * remark. Each property reads and writes only its own backing field, with no checks.
 */
namespace EditLorlarix
{
    class CopyObjectData
    {
        /// <summary>
        /// Values start as null until set. Null, empty or any other text is stored as given and
        /// returned unchanged.
        /// </summary>
        private string row_subnet_value;
        private string row_deviceid_value;
        private string row_device_type_value;
        private string row_object1_value;
        private string row_object2_value;
        private string row_object3_value;
        private string row_object4_value;
        private string row_remark_value;

        public string Copy_subnet_value
        {
            get { return row_subnet_value; }
            set { row_subnet_value = value; }
        }
        public string Copy_deviceid_value
        {
            get { return row_deviceid_value; }
            set { row_deviceid_value = value; }
        }
        public string Copy_device_type_value
        {
            get { return row_device_type_value; }
            set { row_device_type_value = value; }
        }
        public string Copy_object1_value
        {
            get { return row_object1_value; }
            set { row_object1_value = value; }
        }
        public string Copy_object2_value
        {
            get { return row_object2_value; }
            set { row_object2_value = value; }
        }
        public string Copy_object3_value
        {
            get { return row_object3_value; }
            set { row_object3_value = value; }
        }
        public string Copy_object4_value
        {
            get { return row_object4_value; }
            set { row_object4_value = value; }
        }
        public string Copy_remark_value
        {
            get { return row_remark_value; }
            set { row_remark_value = value; }
        }
        /// <summary>
        /// Fills nothing in, so every value stays null until its property is assigned.
        /// </summary>
        public CopyObjectData()
        {

        }
    }
}
