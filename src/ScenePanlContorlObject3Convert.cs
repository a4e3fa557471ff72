/*
 * Converts between setting text and the short index strings it is stored as, using one pair of
 * static methods per setting. The plain-named method turns text into an index, and its Get_
 * partner turns the index back into text. No method throws: unmatched input, null included, falls
 * to a fixed default, so a round trip of unknown text returns the first entry, not the original.
 * The two-state pairs differ in polarity, and the numbered pairs shift one-based digits down by
 * one, reserving the next index for Languages.sButtonAll.
 */
namespace EditLorlarix
{
    /// <summary>
    /// Holds no fields, so every conversion depends only on its argument and on the Languages
    /// values it compares against.
    /// </summary>
    public class ScenePanlContorlObject3Convert
    {
        /// <summary>
        /// Valid becomes "0" and Invalid becomes "1". Any other text, null included, also gives
        /// "0", so unrecognised text is stored exactly like Valid.
        /// </summary>
        public static string Shield_Page(string str)
        {
            // The string == comparison is ordinal, so text that differs from Languages.Valid only
            // in case or spacing falls through to the default branch.
            if (str == Languages.Valid)
            {
                return "0";
            }
            else if (str == Languages.Invalid)
            {
                return "1";
            }
            else
            {
                return "0";
            }
        }
        /// <summary>
        /// Reverses Shield_Page. Any index other than "0" or "1" returns Valid, which matches the
        /// encoder's default; for example "2" reads as Valid and then encodes back to "0".
        /// </summary>
        public static string Get_Shield_Page(string str)
        {
            switch (str)
            {
                case "0":
                    {
                        return Languages.Valid;
                    }
                case "1":
                    {
                        return Languages.Invalid;
                    }
            }
            return Languages.Valid;
        }
        /// <summary>
        /// Uses the opposite polarity to Shield_Page: Invalid becomes "0" and Valid becomes "1".
        /// The fallback "0" means unrecognised text is stored as if it were Invalid.
        /// </summary>
        public static string Shield_Button(string str)
        {
            if (str == Languages.Invalid)
            {
                return "0";
            }
            else if (str == Languages.Valid)
            {
                return "1";
            }
            else
            {
                return "0";
            }
        }
        /// <summary>
        /// Reverses Shield_Button. An unknown index returns Invalid, which keeps the default
        /// consistent with the encoder's "0".
        /// </summary>
        public static string Get_Shield_Button(string str)
        {
            switch (str)
            {
                case "0":
                    {
                        return Languages.Invalid;
                    }
                case "1":
                    {
                        return Languages.Valid;
                    }
            }
            return Languages.Invalid;
        }
        /// <summary>
        /// Has the same table as Shield_Button (Invalid to "0", Valid to "1", anything else to
        /// "0"), but the two methods are separate copies, so editing one leaves the other
        /// unchanged.
        /// </summary>
        public static string Contorl_Button_Status(string str)
        {
            if (str == Languages.Invalid)
            {
                return "0";
            }
            else if (str == Languages.Valid)
            {
                return "1";
            }
            else
            {
                return "0";
            }
        }
        /// <summary>
        /// Reverses Contorl_Button_Status, falling back to Invalid for any index other than "0" or
        /// "1".
        /// </summary>
        public static string Get_Contorl_Button_Status(string str)
        {
            switch (str)
            {
                case "0":
                    {
                        return Languages.Invalid;
                    }
                case "1":
                    {
                        return Languages.Valid;
                    }
            }
            return Languages.Invalid;
        }
        /// <summary>
        /// Has the same polarity as Shield_Page: Valid becomes "0", Invalid becomes "1", and
        /// unrecognised text becomes "0".
        /// </summary>
        public static string Cobtorl_Button(string str)
        {
            if (str == Languages.Valid)
            {
                return "0";
            }
            else if (str == Languages.Invalid)
            {
                return "1";
            }
            else
            {
                return "0";
            }
        }
        /// <summary>
        /// Reverses Cobtorl_Button. Any index other than "0" or "1" reads as Valid.
        /// </summary>
        public static string Get_Cobtorl_Button(string str)
        {
            switch (str)
            {
                case "0":
                    {
                        return Languages.Valid;
                    }
                case "1":
                    {
                        return Languages.Invalid;
                    }
            }
            return Languages.Valid;
        }
        /// <summary>
        /// Shifts the one-based digits "1" to "7" down by one to "0" to "6"; for example "3" gives
        /// "2". Languages.sButtonAll takes "7", one past the last digit.
        /// </summary>
        public static string Temperature_State(string str)//图标：采暖状态
        {
            if (str == "1")
            {
                return "0";
            }
            else if (str == "2")
            {
                return "1";
            }
            else if (str == "3")
            {
                return "2";
            }
            else if (str == "4")
            {
                return "3";
            }
            else if (str == "5")
            {
                return "4";
            }
            else if (str == "6")
            {
                return "5";
            }
            else if (str == "7")
            {
                return "6";
            }
            else if (str == Languages.sButtonAll)
            {
                return "7";
            }
            else
            {
                return "0";
            }
        }
        /// <summary>
        /// Adds one to each index, so "2" gives "3", and maps "7" to Languages.sButtonAll. Any
        /// other index, such as "9" or null, gives "1". A round trip of "9" therefore goes "9" to
        /// "0" to "1".
        /// </summary>
        public static string Get_Temperature_State(string str)//图标：采暖状态
        {
            switch (str)
            {
                case "0":
                    {
                        return "1";
                    }
                case "1":
                    {
                        return "2";
                    }
                case "2":
                    {
                        return "3";
                    }
                case "3":
                    {
                        return "4";
                    }
                case "4":
                    {
                        return "5";
                    }
                case "5":
                    {
                        return "6";
                    }
                case "6":
                    {
                        return "7";
                    }
                case "7":
                    {
                        return Languages.sButtonAll;
                    }
                default:
                    {
                        return "1";
                    }
            }
        }
        /// <summary>
        /// Has the same table as Temperature_State: "1" to "7" become "0" to "6" and sButtonAll
        /// becomes "7". Because it is a separate copy, a change to one table must be repeated here
        /// to keep them alike.
        /// </summary>
        public static string Temperatrue_Mode(string str)//图标：控制模式
        {
            if (str == "1")
            {
                return "0";
            }
            else if (str == "2")
            {
                return "1";
            }
            else if (str == "3")
            {
                return "2";
            }
            else if (str == "4")
            {
                return "3";
            }
            else if (str == "5")
            {
                return "4";
            }
            else if (str == "6")
            {
                return "5";
            }
            else if (str == "7")
            {
                return "6";
            }
            else if (str == Languages.sButtonAll)
            {
                return "7";
            }
            else
            {
                return "0";
            }
        }
        /// <summary>
        /// Reverses Temperatrue_Mode with the same plus-one shift. "7" gives sButtonAll and any
        /// other index gives "1".
        /// </summary>
        public static string Get_Temperatrue_Mode(string str)//图标：控制模式
        {
            switch (str)
            {
                case "0":
                    {
                        return "1";
                    }
                case "1":
                    {
                        return "2";
                    }
                case "2":
                    {
                        return "3";
                    }
                case "3":
                    {
                        return "4";
                    }
                case "4":
                    {
                        return "5";
                    }
                case "5":
                    {
                        return "6";
                    }
                case "6":
                    {
                        return "7";
                    }
                case "7":
                    {
                        return Languages.sButtonAll;
                    }
                default:
                    {
                        return "1";
                    }
            }
        }
        /// <summary>
        /// Covers eight digits instead of seven: "1" to "8" become "0" to "7", so sButtonAll moves
        /// up to "8". For example "8" gives "7", while "9" falls to "0".
        /// </summary>
        public static string Floor_Rise_Temp(string str)//图标：地暖升温控制状态
        {
            if (str == "1")
            {
                return "0";
            }
            else if (str == "2")
            {
                return "1";
            }
            else if (str == "3")
            {
                return "2";
            }
            else if (str == "4")
            {
                return "3";
            }
            else if (str == "5")
            {
                return "4";
            }
            else if (str == "6")
            {
                return "5";
            }
            else if (str == "7")
            {
                return "6";
            }
            else if (str == "8")
            {
                return "7";
            }
            else if (str == Languages.sButtonAll)
            {
                return "8";
            }
            else
            {
                return "0";
            }
        }
        /// <summary>
        /// Reverses Floor_Rise_Temp: "0" to "7" become "1" to "8" and "8" becomes sButtonAll. The
        /// default "1" matches where the encoder's "0" came from.
        /// </summary>
        public static string Get_Floor_Rise_Temp(string str)//图标：地暖升温控制状态
        {
            switch (str)
            {
                case "0":
                    {
                        return "1";
                    }
                case "1":
                    {
                        return "2";
                    }
                case "2":
                    {
                        return "3";
                    }
                case "3":
                    {
                        return "4";
                    }
                case "4":
                    {
                        return "5";
                    }
                case "5":
                    {
                        return "6";
                    }
                case "6":
                    {
                        return "7";
                    }
                case "7":
                    {
                        return "8";
                    }
                case "8":
                    {
                        return Languages.sButtonAll;
                    }
                default:
                    {
                        return "1";
                    }
            }
        }

        /// <summary>
        /// Has the same eight-digit table as Floor_Rise_Temp, with sButtonAll at "8". A stored "8"
        /// here therefore means sButtonAll, not the digit eight.
        /// </summary>
        public static string Floor_Decrese_Temp(string str)//图标：地暖降温控制状态
        {
            if (str == "1")
            {
                return "0";
            }
            else if (str == "2")
            {
                return "1";
            }
            else if (str == "3")
            {
                return "2";
            }
            else if (str == "4")
            {
                return "3";
            }
            else if (str == "5")
            {
                return "4";
            }
            else if (str == "6")
            {
                return "5";
            }
            else if (str == "7")
            {
                return "6";
            }
            else if (str == "8")
            {
                return "7";
            }
            else if (str == Languages.sButtonAll)
            {
                return "8";
            }
            else
            {
                return "0";
            }
        }
        /// <summary>
        /// Reverses Floor_Decrese_Temp. Indexes "0" to "7" map back to "1" to "8", "8" maps to
        /// sButtonAll, and anything else, such as "9", returns "1".
        /// </summary>
        public static string Get_Floor_Decrese_Temp(string str)//图标：地暖降温控制状态
        {
            switch (str)
            {
                case "0":
                    {
                        return "1";
                    }
                case "1":
                    {
                        return "2";
                    }
                case "2":
                    {
                        return "3";
                    }
                case "3":
                    {
                        return "4";
                    }
                case "4":
                    {
                        return "5";
                    }
                case "5":
                    {
                        return "6";
                    }
                case "6":
                    {
                        return "7";
                    }
                case "7":
                    {
                        return "8";
                    }
                case "8":
                    {
                        return Languages.sButtonAll;
                    }
                default:
                    {
                        return "1";
                    }
            }
        }
    }
}
