namespace Models
{
    public class HotelPad
    {
        public HotelPad ()
        {
        }
        /// <summary>
        /// One shared array of 76 slots, each null until assigned.
        /// </summary>
        public static string[] hotel = new string[76];
    }
}
