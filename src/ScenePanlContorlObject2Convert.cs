/*
 * Converts panel control settings between the label text shown to a user and the numeric code
 * strings stored for them, with one pair of methods per setting. In each pair the plain-named
 * method encodes a label into a code, and the Get_-prefixed method decodes that code back into a
 * label, so the two are used as a round trip. Encoders walk an if/else chain of exact,
 * case-sensitive string comparisons against Languages fields or literal "℃" strings. Decoders
 * switch on the code text. Neither side throws on odd input; both fall back to a fixed default.
 * All methods are static, and the class keeps no state of its own.
 */
namespace EditLorlarix
{
    /// <summary>
    /// Has no fields and no instance members. Callers use its static methods through the type name,
    /// and each result depends only on the argument and on the current values of the Languages
    /// fields it compares against.
    /// </summary>
    public class ScenePanlContorlObject2Convert
    {
        /// <summary>
        /// Encodes an on/off label. Languages.aOn becomes "0" and Languages.aOff becomes "1". Any
        /// other text, such as an empty string or a label belonging to a different setting, takes
        /// the final else and also yields "0". Because of that, an unrecognised label looks the
        /// same as On in the stored code.
        /// </summary>
        public static string IR_function(string str)
        {
            // The comparison uses string ==, which is ordinal and case-sensitive. A label that
            // differs from Languages.aOn only in letter case or trailing spaces does not match
            // here and ends up in the fallback.
            if (str == Languages.aOn)
            {
                // On is code "0" and Off is code "1". Get_IR_function relies on this same order,
                // so swapping the codes here would require swapping them there as well.
                return "0";
            }
            else if (str == Languages.aOff)
            {
                return "1";
            }
            else
                return ("0");
        }
        /// <summary>
        /// Decodes the code written by IR_function. "0" and "1" give back the On and Off labels.
        /// Any other code, for example "2" or an empty string, gives the On label. A null str also
        /// reaches the default, because a switch on a null string matches no constant case.
        /// </summary>
        public static string Get_IR_function(string str)
        {
            switch (str)
            {
                case "0":
                    return Languages.aOn;
                case "1":
                    return Languages.aOff;
                // This default matches the encoder's fallback. An unknown code reads as On, and
                // re-encoding that label writes "0", so a bad stored value becomes "0" after one
                // decode and save.
                default:
                    return Languages.aOn;
            }
        }
        /// <summary>
        /// Uses the same rule as IR_function: On gives "0", Off gives "1", and unmatched text gives
        /// "0". Changing a code here requires the same change in Get_LCD_Backight_Status so the
        /// pair still round-trips.
        /// </summary>
        public static string LCD_Backight_Status(string str)
        {
            if (str == Languages.aOn)
            {
                return "0";
            }
            else if (str == Languages.aOff)
            {
                return "1";
            }
            else
                return "0";
        }
        /// <summary>
        /// Reverse of LCD_Backight_Status. "1" is the only code that produces the Off label; "0", a
        /// null and any unknown code all produce On.
        /// </summary>
        public static string Get_LCD_Backight_Status(string str)
        {
            switch (str)
            {
                case "0":
                    return Languages.aOn;
                case "1":
                    return Languages.aOff;
                default:
                    return Languages.aOn;
            }
        }
        /// <summary>
        /// Identity conversion. The value is stored exactly as given, with no check on range or
        /// format, so whatever text the caller passes, including null, comes back as the code.
        /// </summary>
        public static string Backlight(string str)
        {
            return str;
        }
        /// <summary>
        /// Returns the stored code unchanged as the display value. Since Backlight does the same in
        /// the other direction, any validation of this setting has to happen in the caller.
        /// </summary>
        public static string Get_Backlight(string str)
        {
            return str;
        }
        /// <summary>
        /// Pass-through like Backlight. No label table exists for this setting, so the displayed
        /// text and the stored code are the same string.
        /// </summary>
        public static string StatusLights(string str)
        {
            return str;
        }
        /// <summary>
        /// Decoder side of StatusLights. It adds no mapping, so a malformed stored value reaches
        /// the display as it is.
        /// </summary>
        public static string Get_StatusLights(string str)
        {
            return str;
        }
        /// <summary>
        /// Two-state lock encoding: On gives "0", Off gives "1", and anything else gives "0".
        /// </summary>
        public static string Lock_Key_of_panel(string str)
        {
            if (str == Languages.aOn)
            {
                return "0";
            }
            else if (str == Languages.aOff)
            {
                return "1";
            }
            else
                return "0";
        }
        /// <summary>
        /// Turns the lock code back into a label. "1" alone means Off; every other string, null
        /// included, shows as On.
        /// </summary>
        public static string Get_Lock_Key_of_panel(string str)
        {
            switch (str)
            {
                case "0":
                    return Languages.aOn;
                case "1":
                    return Languages.aOff;
                default:
                    return Languages.aOn;
            }
        }
        /// <summary>
        /// Encodes a page choice. Invalid is "0", Page1 through Page7 give "1" through "7", and
        /// sButtonAll gives "255", so the codes are not contiguous. Labels are tested in order and
        /// the first match wins; if two Languages fields held the same text, the earlier branch
        /// would decide the code.
        /// </summary>
        public static string Shield_Page(string str)
        {
            if (str == Languages.Invalid)
            {
                // Invalid is checked first, so it takes "0" ahead of every page label.
                return "0";
            }
            else if (str == Languages.Page1)
            {
                return "1";
            }
            else if (str == Languages.Page2)
            {
                return "2";
            }
            else if (str == Languages.Page3)
            {
                return "3";
            }
            else if (str == Languages.Page4)
            {
                return "4";
            }
            else if (str == Languages.Page5)
            {
                return "5";
            }
            else if (str == Languages.Page6)
            {
                return "6";
            }
            else if (str == Languages.Page7)
            {
                return "7";
            }
            else if (str == Languages.sButtonAll)
            {
                // "255" stands apart from the page numbers 1 to 7. Get_Shield_Page has a separate
                // case for it so that this choice survives a round trip.
                return "255";
            }
            else
            {
                // Any text outside these nine labels, such as an empty string, is encoded as "0",
                // the same code as Invalid.
                return "0";
            }
        }
        /// <summary>
        /// Reverse of Shield_Page. Codes "0" to "7" and "255" map back to their labels. Any other
        /// code, such as "8" or "254", shows as Invalid, which re-encodes to "0".
        /// </summary>
        public static string Get_Shield_Page(string str)
        {
            switch (str)
            {
                case "0":
                    return Languages.Invalid;
                case "1":
                    return Languages.Page1;
                case "2":
                    return Languages.Page2;
                case "3":
                    return Languages.Page3;
                case "4":
                    return Languages.Page4;
                case "5":
                    return Languages.Page5;
                case "6":
                    return Languages.Page6;
                case "7":
                    return Languages.Page7;
                // Without this case, "255" would fall to the default, display as Invalid, and
                // re-encode as "0".
                case "255":
                    return Languages.sButtonAll;
                default:
                    return Languages.Invalid;
            }
        }
        /// <summary>
        /// Same two-state encoding as the other lock settings: On is "0", Off is "1", and unmatched
        /// text is "0".
        /// </summary>
        public static string Lock_AC(string str)
        {
            if (str == Languages.aOn)
            {
                return "0";
            }
            else if (str == Languages.aOff)
            {
                return "1";
            }
            else
            {
                // Fallback for unmatched labels. It shares "0" with On, so the decoder cannot tell
                // the two apart.
                return "0";
            }
        }
        /// <summary>
        /// Decodes the lock code. "1" gives Off, and all other input gives On.
        /// </summary>
        public static string Get_Lock_AC(string str)
        {
            switch (str)
            {
                case "0":
                    return Languages.aOn;
                case "1":
                    return Languages.aOff;
                default:
                    return Languages.aOn;
            }
        }
        /// <summary>
        /// Two-state encoder with On as "0" and Off as "1". The braced else returns "0" for any
        /// other text.
        /// </summary>
        public static string Lock_Setup_Page(string str)
        {
            if (str == Languages.aOn)
            {
                return "0";
            }
            else if (str == Languages.aOff)
            {
                return "1";
            }
            else
            {
                return "0";
            }
        }
        /// <summary>
        /// Reverse of Lock_Setup_Page. Only "1" decodes to Off.
        /// </summary>
        public static string Get_Lock_Setup_Page(string str)
        {
            switch (str)
            {
                case "0":
                    return Languages.aOn;
                case "1":
                    return Languages.aOff;
                default:
                    return Languages.aOn;
            }
        }
        /// <summary>
        /// Encodes a button choice by linear search. Invalid is "0", sButton1 to sButton56 give
        /// their own number as text, and sButtonAll gives "255". For example, sButton23 fails 23
        /// comparisons (Invalid and buttons 1 to 22) before matching and returns "23". A label that
        /// matches nothing fails all 58 checks and returns "0".
        /// </summary>
        public static string Shield_Button(string str)
        {
            // Invalid is tested before the button labels, so it keeps code "0" even if a button
            // label had the same text.
            if (str == Languages.Invalid)
            {
                return "0";
            }
            else if (str == Languages.sButton1)
            {
                return "1";
            }
            else if (str == Languages.sButton2)
            {
                return "2";
            }
            else if (str == Languages.sButton3)
            {
                return "3";
            }
            else if (str == Languages.sButton4)
            {
                return "4";
            }
            else if (str == Languages.sButton5)
            {
                return "5";
            }
            else if (str == Languages.sButton6)
            {
                return "6";
            }
            else if (str == Languages.sButton7)
            {
                return "7";
            }
            else if (str == Languages.sButton8)
            {
                return "8";
            }
            else if (str == Languages.sButton9)
            {
                return "9";
            }
            else if (str == Languages.sButton10)
            {
                return "10";
            }
            else if (str == Languages.sButton11)
            {
                return "11";
            }
            else if (str == Languages.sButton12)
            {
                return "12";
            }
            else if (str == Languages.sButton13)
            {
                return "13";
            }
            else if (str == Languages.sButton14)
            {
                return "14";
            }
            else if (str == Languages.sButton15)
            {
                return "15";
            }
            else if (str == Languages.sButton16)
            {
                return "16";
            }
            else if (str == Languages.sButton17)
            {
                return "17";
            }
            else if (str == Languages.sButton18)
            {
                return "18";
            }
            else if (str == Languages.sButton19)
            {
                return "19";
            }
            else if (str == Languages.sButton20)
            {
                return "20";
            }
            else if (str == Languages.sButton21)
            {
                return "21";
            }
            else if (str == Languages.sButton22)
            {
                return "22";
            }
            else if (str == Languages.sButton23)
            {
                return "23";
            }
            else if (str == Languages.sButton24)
            {
                return "24";
            }
            else if (str == Languages.sButton25)
            {
                return "25";
            }
            else if (str == Languages.sButton26)
            {
                return "26";
            }
            else if (str == Languages.sButton27)
            {
                return "27";
            }
            else if (str == Languages.sButton28)
            {
                return "28";
            }
            else if (str == Languages.sButton29)
            {
                return "29";
            }
            else if (str == Languages.sButton30)
            {
                return "30";
            }
            else if (str == Languages.sButton31)
            {
                return "31";
            }
            else if (str == Languages.sButton32)
            {
                return "32";
            }
            else if (str == Languages.sButton33)
            {
                return "33";
            }
            else if (str == Languages.sButton34)
            {
                return "34";
            }
            else if (str == Languages.sButton35)
            {
                return "35";
            }
            else if (str == Languages.sButton36)
            {
                return "36";
            }
            else if (str == Languages.sButton37)
            {
                return "37";
            }
            else if (str == Languages.sButton38)
            {
                return "38";
            }
            else if (str == Languages.sButton39)
            {
                return "39";
            }
            else if (str == Languages.sButton40)
            {
                return "40";
            }
            else if (str == Languages.sButton41)
            {
                return "41";
            }
            else if (str == Languages.sButton42)
            {
                return "42";
            }
            else if (str == Languages.sButton43)
            {
                return "43";
            }
            else if (str == Languages.sButton44)
            {
                return "44";
            }
            else if (str == Languages.sButton45)
            {
                return "45";
            }

            else if (str == Languages.sButton46)
            {
                return "46";
            }
            else if (str == Languages.sButton47)
            {
                return "47";
            }
            else if (str == Languages.sButton48)
            {
                return "48";
            }
            else if (str == Languages.sButton49)
            {
                return "49";
            }
            else if (str == Languages.sButton50)
            {
                return "50";
            }
            else if (str == Languages.sButton51)
            {
                return "51";
            }
            else if (str == Languages.sButton52)
            {
                return "52";
            }
            else if (str == Languages.sButton53)
            {
                return "53";
            }
            else if (str == Languages.sButton54)
            {
                return "54";
            }
            else if (str == Languages.sButton55)
            {
                return "55";
            }
             else if (str == Languages.sButton56)
            {
                // sButton56 is the highest button this encoder lists. Get_Shield_Button also has
                // cases up to "56", so numbers 1 to 56 round-trip.
                return "56";
            }
             else if (str == Languages.sButtonAll)
            {
                // sButtonAll is encoded as "255", outside the 0 to 56 button range, the same value
                // Shield_Page uses.
                return "255";
            }
            else
            {
                // Unmatched labels become "0", the same code as Invalid.
                return "0";
            }
        }
        /// <summary>
        /// Reverse of Shield_Button. Each code from "0" to "56", plus "255", has its own case.
        /// Other codes such as "57" fall to the default.
        /// </summary>
        public static string Get_Shield_Button(string str)
        {
            switch (str)
            {
                case "0":
                    return Languages.Invalid;
                case "1":
                    return Languages.sButton1;
                case "2":
                    return Languages.sButton2;
                case "3":
                    return Languages.sButton3;
                case "4":
                    return Languages.sButton4;
                case "5":
                    return Languages.sButton5;
                case "6":
                    return Languages.sButton6;
                case "7":
                    return Languages.sButton7;
                case "8":
                    return Languages.sButton8;
                case "9":
                    return Languages.sButton9;
                case "10":
                    return Languages.sButton10;
                case "11":
                    return Languages.sButton11;
                case "12":
                    return Languages.sButton12;
                case "13":
                    return Languages.sButton13;
                case "14":
                    return Languages.sButton14;
                case "15":
                    return Languages.sButton15;
                case "16":
                    return Languages.sButton16;
                case "17":
                    return Languages.sButton17;
                case "18":
                    return Languages.sButton18;
                case "19":
                    return Languages.sButton19;
                case "20":
                    return Languages.sButton20;
                case "21":
                    return Languages.sButton21;
                case "22":
                    return Languages.sButton22;
                case "23":
                    return Languages.sButton23;
                case "24":
                    return Languages.sButton24;
                case "25":
                    return Languages.sButton25;
                case "26":
                    return Languages.sButton26;
                case "27":
                    return Languages.sButton27;
                case "28":
                    return Languages.sButton28;
                case "29":
                    return Languages.sButton29;
                case "30":
                    return Languages.sButton30;
                case "31":
                    return Languages.sButton31;
                case "32":
                    return Languages.sButton32;
                case "33":
                    return Languages.sButton33;
                case "34":
                    return Languages.sButton34;
                case "35":
                    return Languages.sButton35;
                case "36":
                    return Languages.sButton36;
                case "37":
                    return Languages.sButton37;
                case "38":
                    return Languages.sButton38;
                case "39":
                    return Languages.sButton39;
                case "40":
                    return Languages.sButton40;
                case "41":
                    return Languages.sButton41;
                case "42":
                    return Languages.sButton42;
                case "43":
                    return Languages.sButton43;
                case "44":
                    return Languages.sButton44;
                case "45":
                    return Languages.sButton45;
                case "46":
                    return Languages.sButton46;
                case "47":
                    return Languages.sButton47;
                case "48":
                    return Languages.sButton48;
                case "49":
                    return Languages.sButton49;
                case "50":
                    return Languages.sButton50;
                case "51":
                    return Languages.sButton51;
                case "52":
                    return Languages.sButton52;
                case "53":
                    return Languages.sButton53;
                case "54":
                    return Languages.sButton54;
                case "55":
                    return Languages.sButton55;
                case "56":
                    return Languages.sButton56;
                case "255":
                    return Languages.sButtonAll;
                // Unknown codes show as Invalid. This includes numbers written with a leading
                // zero, like "07", because matching is on the exact text rather than on a parsed
                // integer.
                default:
                    return Languages.Invalid;
            }
        }
        /// <summary>
        /// Encodes a status source that can be a button or a page. Invalid is "0", sButton1 to
        /// sButton32 give "1" to "32", Page1 to Page4 continue the numbering at "33" to "36", and
        /// sButtonAll gives "255". Buttons above 32 and pages above 4 are not listed, so their
        /// labels encode as "0".
        /// </summary>
        public static string Contorl_Button_Status(string str)
        {
            if (str == Languages.Invalid)
            {
                // Invalid comes first, and the button labels are all tested before any page label.
                // A label equal to both a button and a page would get the button's code.
                return "0";
            }
            else if (str == Languages.sButton1)
            {
                return "1";
            }
            else if (str == Languages.sButton2)
            {
                return "2";
            }
            else if (str == Languages.sButton3)
            {
                return "3";
            }
            else if (str == Languages.sButton4)
            {
                return "4";
            }
            else if (str == Languages.sButton5)
            {
                return "5";
            }
            else if (str == Languages.sButton6)
            {
                return "6";
            }
            else if (str == Languages.sButton7)
            {
                return "7";
            }
            else if (str == Languages.sButton8)
            {
                return "8";
            }
            else if (str == Languages.sButton9)
            {
                return "9";
            }
            else if (str == Languages.sButton10)
            {
                return "10";
            }
            else if (str == Languages.sButton11)
            {
                return "11";
            }
            else if (str == Languages.sButton12)
            {
                return "12";
            }
            else if (str == Languages.sButton13)
            {
                return "13";
            }
            else if (str == Languages.sButton14)
            {
                return "14";
            }
            else if (str == Languages.sButton15)
            {
                return "15";
            }
            else if (str == Languages.sButton16)
            {
                return "16";
            }
            else if (str == Languages.sButton17)
            {
                return "17";
            }
            else if (str == Languages.sButton18)
            {
                return "18";
            }
            else if (str == Languages.sButton19)
            {
                return "19";
            }
            else if (str == Languages.sButton20)
            {
                return "20";
            }
            else if (str == Languages.sButton21)
            {
                return "21";
            }
            else if (str == Languages.sButton22)
            {
                return "22";
            }
            else if (str == Languages.sButton23)
            {
                return "23";
            }
            else if (str == Languages.sButton24)
            {
                return "24";
            }
            else if (str == Languages.sButton25)
            {
                return "25";
            }
            else if (str == Languages.sButton26)
            {
                return "26";
            }
            else if (str == Languages.sButton27)
            {
                return "27";
            }
            else if (str == Languages.sButton28)
            {
                return "28";
            }
            else if (str == Languages.sButton29)
            {
                return "29";
            }
            else if (str == Languages.sButton30)
            {
                return "30";
            }
            else if (str == Languages.sButton31)
            {
                return "31";
            }
            else if (str == Languages.sButton32)
            {
                return "32";
            }
            else if (str == Languages.Page1)
            {
                // Pages are numbered after the last button: Page1 takes 32 + 1 = 33, so Page4
                // gives 32 + 4 = 36.
                return "33";
            }
            else if (str == Languages.Page2)
            {
                return "34";
            }
            else if (str == Languages.Page3)
            {
                return "35";
            }
            else if (str == Languages.Page4)
            {
                return "36";
            }
            else if (str == Languages.sButtonAll)
            {
                // sButtonAll keeps the same "255" code used by Shield_Page and Shield_Button.
                return "255";
            }
            else
            {
                // Any label not listed above, for example sButton40 or Page5, is encoded as "0",
                // the same as Invalid.
                return "0";
            }

        }
        /// <summary>
        /// Reverse of Contorl_Button_Status. Codes "1" to "32" are buttons, "33" to "36" are Page1
        /// to Page4, "255" is sButtonAll, and everything else shows as Invalid.
        /// </summary>
        public static string Get_Contorl_Button_Status(string str)
        {
            switch (str)
            {
                case "0":
                    return Languages.Invalid;
                case "1":
                    return Languages.sButton1;
                case "2":
                    return Languages.sButton2;
                case "3":
                    return Languages.sButton3;
                case "4":
                    return Languages.sButton4;
                case "5":
                    return Languages.sButton5;
                case "6":
                    return Languages.sButton6;
                case "7":
                    return Languages.sButton7;
                case "8":
                    return Languages.sButton8;
                case "9":
                    return Languages.sButton9;
                case "10":
                    return Languages.sButton10;
                case "11":
                    return Languages.sButton11;
                case "12":
                    return Languages.sButton12;
                case "13":
                    return Languages.sButton13;
                case "14":
                    return Languages.sButton14;
                case "15":
                    return Languages.sButton15;
                case "16":
                    return Languages.sButton16;
                case "17":
                    return Languages.sButton17;
                case "18":
                    return Languages.sButton18;
                case "19":
                    return Languages.sButton19;
                case "20":
                    return Languages.sButton20;
                case "21":
                    return Languages.sButton21;
                case "22":
                    return Languages.sButton22;
                case "23":
                    return Languages.sButton23;
                case "24":
                    return Languages.sButton24;
                case "25":
                    return Languages.sButton25;
                case "26":
                    return Languages.sButton26;
                case "27":
                    return Languages.sButton27;
                case "28":
                    return Languages.sButton28;
                case "29":
                    return Languages.sButton29;
                case "30":
                    return Languages.sButton30;
                case "31":
                    return Languages.sButton31;
                case "32":
                    return Languages.sButton32;
                // Here code "33" means Page1, not button 33. A value that Shield_Button wrote for
                // sButton33 would decode here as Page1, so codes from the two button encodings
                // cannot be swapped between settings.
                case "33":
                    return Languages.Page1;
                case "34":
                    return Languages.Page2;
                case "35":
                    return Languages.Page3;
                case "36":
                    return Languages.Page4;
                case "255":
                    return Languages.sButtonAll;
                // Codes above "36" other than "255", such as "37", land here and show as Invalid.
                default:
                    return Languages.Invalid;
            }
        }
        /// <summary>
        /// Button-only encoder. Invalid is "0" and sButton1 to sButton32 give "1" to "32". There is
        /// no branch for sButtonAll or for any page, so those labels take the else branch and
        /// become "0".
        /// </summary>
        public static string Cobtorl_Button(string str)
        {
            if (str == Languages.Invalid)
            {
                // Invalid is matched first and gets "0", the same code the else branch returns.
                return "0";
            }
            else if (str == Languages.sButton1)
            {
                return "1";
            }
            else if (str == Languages.sButton2)
            {
                return "2";
            }
            else if (str == Languages.sButton3)
            {
                return "3";
            }
            else if (str == Languages.sButton4)
            {
                return "4";
            }
            else if (str == Languages.sButton5)
            {
                return "5";
            }
            else if (str == Languages.sButton6)
            {
                return "6";
            }
            else if (str == Languages.sButton7)
            {
                return "7";
            }
            else if (str == Languages.sButton8)
            {
                return "8";
            }
            else if (str == Languages.sButton9)
            {
                return "9";
            }
            else if (str == Languages.sButton10)
            {
                return "10";
            }
            else if (str == Languages.sButton11)
            {
                return "11";
            }
            else if (str == Languages.sButton12)
            {
                return "12";
            }
            else if (str == Languages.sButton13)
            {
                return "13";
            }
            else if (str == Languages.sButton14)
            {
                return "14";
            }
            else if (str == Languages.sButton15)
            {
                return "15";
            }
            else if (str == Languages.sButton16)
            {
                return "16";
            }
            else if (str == Languages.sButton17)
            {
                return "17";
            }
            else if (str == Languages.sButton18)
            {
                return "18";
            }
            else if (str == Languages.sButton19)
            {
                return "19";
            }
            else if (str == Languages.sButton20)
            {
                return "20";
            }
            else if (str == Languages.sButton21)
            {
                return "21";
            }
            else if (str == Languages.sButton22)
            {
                return "22";
            }
            else if (str == Languages.sButton23)
            {
                return "23";
            }
            else if (str == Languages.sButton24)
            {
                return "24";
            }
            else if (str == Languages.sButton25)
            {
                return "25";
            }
            else if (str == Languages.sButton26)
            {
                return "26";
            }
            else if (str == Languages.sButton27)
            {
                return "27";
            }
            else if (str == Languages.sButton28)
            {
                return "28";
            }
            else if (str == Languages.sButton29)
            {
                return "29";
            }
            else if (str == Languages.sButton30)
            {
                return "30";
            }
            else if (str == Languages.sButton31)
            {
                return "31";
            }
            else if (str == Languages.sButton32)
            {
                return "32";
            }
            else
            {
                // Fallback for any label other than Invalid and the 32 button labels.
                return "0";
            }
        }
       
        /// <summary>
        /// Reverse of Cobtorl_Button for codes "0" to "32". Every other code, including "255",
        /// decodes to Invalid because no case lists it.
        /// </summary>
        public static string Get_Cobtorl_Button(string str)
        {
            switch (str)
            {
                case "0":
                    return Languages.Invalid;
                case "1":
                    return Languages.sButton1;
                case "2":
                    return Languages.sButton2;
                case "3":
                    return Languages.sButton3;
                case "4":
                    return Languages.sButton4;
                case "5":
                    return Languages.sButton5;
                case "6":
                    return Languages.sButton6;
                case "7":
                    return Languages.sButton7;
                case "8":
                    return Languages.sButton8;
                case "9":
                    return Languages.sButton9;
                case "10":
                    return Languages.sButton10;
                case "11":
                    return Languages.sButton11;
                case "12":
                    return Languages.sButton12;
                case "13":
                    return Languages.sButton13;
                case "14":
                    return Languages.sButton14;
                case "15":
                    return Languages.sButton15;
                case "16":
                    return Languages.sButton16;
                case "17":
                    return Languages.sButton17;
                case "18":
                    return Languages.sButton18;
                case "19":
                    return Languages.sButton19;
                case "20":
                    return Languages.sButton20;
                case "21":
                    return Languages.sButton21;
                case "22":
                    return Languages.sButton22;
                case "23":
                    return Languages.sButton23;
                case "24":
                    return Languages.sButton24;
                case "25":
                    return Languages.sButton25;
                case "26":
                    return Languages.sButton26;
                case "27":
                    return Languages.sButton27;
                case "28":
                    return Languages.sButton28;
                case "29":
                    return Languages.sButton29;
                case "30":
                    return Languages.sButton30;
                case "31":
                    return Languages.sButton31;
                case "32":
                    return Languages.sButton32;
                // A null or unlisted code, for example "33", shows as Invalid, and re-encoding
                // that label writes "0".
                default:
                    return Languages.Invalid;
            }
        }
        /// <summary>
        /// On/off encoder for power: On is "0", Off is "1", and other text is "0".
        /// </summary>
        public static string AC_Power(string str)
        {
            if (str == Languages.aOn)
            {
                return "0";
            }
            else if (str == Languages.aOff)
            {
                return "1";
            }
            else
            {
                return "0";
            }
        }
        /// <summary>
        /// Decodes the power code. "1" is Off, and everything else, null included, is On.
        /// </summary>
        public static string Get_AC_Power(string str)
        {
            switch (str)
            {
                case "0":
                    return Languages.aOn;
                case "1":
                    return Languages.aOff;
                default:
                    return Languages.aOn;
            }
        }
        /// <summary>
        /// Encodes an operating mode into "0" to "4" in the order Cooling, Heating, FAN, Auto,
        /// Dehumidfy. An unmatched label returns "0", which Get_AC_Mode shows as Cooling.
        /// </summary>
        public static string AC_Mode(string str)
        {
            // The codes follow the order of the checks, starting at 0. Inserting a mode in the
            // middle would shift every later code and change how stored values decode.
            if (str == Languages.Cooling)
            {
                return "0";
            }
            else if (str == Languages.Heating)
            {
                return "1";
            }
            else if (str == Languages.FAN)
            {
                return "2";
            }
            else if (str == Languages.Auto)
            {
                return "3";
            }
            else if (str == Languages.Dehumidfy)
            {
                return "4";
            }
            else
                return "0";
        }
        /// <summary>
        /// Reverse of AC_Mode. For example, "2" gives FAN, and any code outside "0" to "4" gives
        /// Cooling.
        /// </summary>
        public static string Get_AC_Mode(string str)
        {
            switch (str)
            {
                case "0":
                    return Languages.Cooling;
                case "1":
                    return Languages.Heating;
                case "2":
                    return Languages.FAN;
                case "3":
                    return Languages.Auto;
                case "4":
                    return Languages.Dehumidfy;
                // The default shares the label of code "0", so a corrupt code and a real Cooling
                // setting look the same after decoding.
                default:
                    return Languages.Cooling;
            }
        }
        /// <summary>
        /// Encodes a fan speed label into "0" to "3": Languages.AC_Auto_Temp is "0", then highwind
        /// "1", minwind "2" and lowwind "3". Unmatched text becomes "0".
        /// </summary>
        public static string FAN_Speed(string str)
        {
            // The first label compared is the Languages field AC_Auto_Temp. It is a different
            // member from this class's AC_Auto_Temp method, which is not called here.
            if (str == Languages.AC_Auto_Temp)
            {
                return "0";
            }
            else if (str == Languages.highwind)
            {
                return "1";
            }
            else if (str == Languages.minwind)
            {
                return "2";
            }
            else if (str == Languages.lowwind)
            {
                return "3";
            }
            else
                return "0";
        }
        /// <summary>
        /// Reverse of FAN_Speed. "1" gives highwind, "3" gives lowwind, and any other code gives
        /// the Languages.AC_Auto_Temp label.
        /// </summary>
        public static string Get_FAN_Speed(string str)
        {
            switch (str)
            {
                case "0":
                    return Languages.AC_Auto_Temp;
                case "1":
                    return Languages.highwind;
                case "2":
                    return Languages.minwind;
                case "3":
                    return Languages.lowwind;
                default:
                    // Unknown codes decode to the label for "0", so FAN_Speed then writes "0" for
                    // them.
                    return Languages.AC_Auto_Temp;
            }
        }
        /// <summary>
        /// Pass-through: the rise value is stored as given, with no parsing or range check.
        /// </summary>
        public static string AC_Rise_Temp(string str)
        {
            return str;
        }
        /// <summary>
        /// Returns the stored rise value unchanged for display.
        /// </summary>
        public static string Get_AC_Rise_Temp(string str)
        {
            return str;
        }
        /// <summary>
        /// Pass-through for the decrease value, mirroring AC_Rise_Temp.
        /// </summary>
        public static string AC_Decrese_Temp(string str)
        {
            return str;
        }
        /// <summary>
        /// Returns the stored decrease value unchanged.
        /// </summary>
        public static string Get_AC_Decrese_Temp(string str)
        {
            return str;
        }
        /// <summary>
        /// Encodes a temperature label from "16℃" to "30℃" as its offset from 16, so the code is
        /// degrees minus 16. For example, "22℃" gives 22 − 16 = 6, returned as "6". This table is
        /// written out separately in each temperature method, so changing the range here does not
        /// change the others.
        /// </summary>
        public static string Cooling_Temp(string str)
        {
            // Labels are compared as exact literals, including the ℃ sign. "22", "22 ℃" or "22°C"
            // do not match and fall to "0", which means 16℃.
            if (str == "16℃")
            {
                return "0";
            }
            else if (str == "17℃")
            {
                return "1";
            }
            else if (str == "18℃")
            {
                return "2";
            }
            else if (str == "19℃")
            {
                return "3";
            }
            else if (str == "20℃")
            {
                return "4";
            }
            else if (str == "21℃")
            {
                return "5";
            }
            else if (str == "22℃")
            {
                return "6";
            }
            else if (str == "23℃")
            {
                return "7";
            }
            else if (str == "24℃")
            {
                return "8";
            }
            else if (str == "25℃")
            {
                return "9";
            }
            else if (str == "26℃")
            {
                return "10";
            }
            else if (str == "27℃")
            {
                return "11";
            }
            else if (str == "28℃")
            {
                return "12";
            }
            else if (str == "29℃")
            {
                return "13";
            }
            else if (str == "30℃")
            {
                // Top of the range: 30 − 16 = 14. Text beyond it, such as "31℃" or "15℃", goes to
                // the else branch and is encoded as "0", the same code as 16℃.
                return "14";
            }
            else
                return "0";
        }
        /// <summary>
        /// Reverse of Cooling_Temp: the label is 16 plus the code, so "6" gives "22℃". Codes
        /// outside "0" to "14" show as "16℃".
        /// </summary>
        public static string Get_Cooling_Temp(string str)
        {
            switch (str)
            {
                case "0":
                    return ("16℃");
                case "1":
                    return ("17℃");
                case "2":
                    return ("18℃");
                case "3":
                    return ("19℃");
                case "4":
                    return ("20℃");
                case "5":
                    return ("21℃");
                case "6":
                    return ("22℃");
                case "7":
                    return ("23℃");
                case "8":
                    return ("24℃");
                case "9":
                    return ("25℃");
                case "10":
                    return ("26℃");
                case "11":
                    return ("27℃");
                case "12":
                    return ("28℃");
                case "13":
                    return ("29℃");
                case "14":
                    return ("30℃");
                // Unknown codes such as "15" or "-1" display as the lowest setting, 16℃, and
                // re-encoding that label writes "0".
                default:
                    return ("16℃");
            }
        }
        /// <summary>
        /// Same 16℃ to 30℃ table as Cooling_Temp. For example, "25℃" gives 25 − 16 = 9. Unmatched
        /// text gives "0".
        /// </summary>
        public static string AC_Heating_Temp(string str)
        {
            if (str == "16℃")
            {
                return "0";
            }
            else if (str == "17℃")
            {
                return "1";
            }
            else if (str == "18℃")
            {
                return "2";
            }
            else if (str == "19℃")
            {
                return "3";
            }
            else if (str == "20℃")
            {
                return "4";
            }
            else if (str == "21℃")
            {
                return "5";
            }
            else if (str == "22℃")
            {
                return "6";
            }
            else if (str == "23℃")
            {
                return "7";
            }
            else if (str == "24℃")
            {
                return "8";
            }
            else if (str == "25℃")
            {
                return "9";
            }
            else if (str == "26℃")
            {
                return "10";
            }
            else if (str == "27℃")
            {
                return "11";
            }
            else if (str == "28℃")
            {
                return "12";
            }
            else if (str == "29℃")
            {
                return "13";
            }
            else if (str == "30℃")
            {
                return "14";
            }
            else
                return "0";
        }
        /// <summary>
        /// Reverse of AC_Heating_Temp. "14" gives "30℃", and any unknown code gives "16℃".
        /// </summary>
        public static string Get_AC_Heating_Temp(string str)
        {
            switch (str)
            {
                case "0":
                    return ("16℃");
                case "1":
                    return ("17℃");
                case "2":
                    return ("18℃");
                case "3":
                    return ("19℃");
                case "4":
                    return ("20℃");
                case "5":
                    return ("21℃");
                case "6":
                    return ("22℃");
                case "7":
                    return ("23℃");
                case "8":
                    return ("24℃");
                case "9":
                    return ("25℃");
                case "10":
                    return ("26℃");
                case "11":
                    return ("27℃");
                case "12":
                    return ("28℃");
                case "13":
                    return ("29℃");
                case "14":
                    return ("30℃");
                default:
                    return ("16℃");
            }
        }
        /// <summary>
        /// Same offset table, degrees minus 16: "18℃" gives "2". It works on temperature text and
        /// is unrelated to the Languages.AC_Auto_Temp label used in FAN_Speed.
        /// </summary>
        public static string AC_Auto_Temp(string str)
        {
            if (str == "16℃")
            {
                return "0";
            }
            else if (str == "17℃")
            {
                return "1";
            }
            else if (str == "18℃")
            {
                return "2";
            }
            else if (str == "19℃")
            {
                return "3";
            }
            else if (str == "20℃")
            {
                return "4";
            }
            else if (str == "21℃")
            {
                return "5";
            }
            else if (str == "22℃")
            {
                return "6";
            }
            else if (str == "23℃")
            {
                return "7";
            }
            else if (str == "24℃")
            {
                return "8";
            }
            else if (str == "25℃")
            {
                return "9";
            }
            else if (str == "26℃")
            {
                return "10";
            }
            else if (str == "27℃")
            {
                return "11";
            }
            else if (str == "28℃")
            {
                return "12";
            }
            else if (str == "29℃")
            {
                return "13";
            }
            else if (str == "30℃")
            {
                return "14";
            }
            else
                return "0";
        }
        /// <summary>
        /// Reverse of AC_Auto_Temp. "10" gives 16 + 10 = 26, returned as "26℃". Unknown codes give
        /// "16℃".
        /// </summary>
        public static string Get_AC_Auto_Temp(string str)
        {
            switch (str)
            {
                case "0":
                    return ("16℃");
                case "1":
                    return ("17℃");
                case "2":
                    return ("18℃");
                case "3":
                    return ("19℃");
                case "4":
                    return ("20℃");
                case "5":
                    return ("21℃");
                case "6":
                    return ("22℃");
                case "7":
                    return ("23℃");
                case "8":
                    return ("24℃");
                case "9":
                    return ("25℃");
                case "10":
                    return ("26℃");
                case "11":
                    return ("27℃");
                case "12":
                    return ("28℃");
                case "13":
                    return ("29℃");
                case "14":
                    return ("30℃");
                default:
                    return ("16℃");
            }
        }
        /// <summary>
        /// Same degrees-minus-16 encoding: "28℃" gives "12", and unmatched text gives "0".
        /// </summary>
        public static string Dry_Temp(string str)
        {
            if (str == "16℃")
            {
                return "0";
            }
            else if (str == "17℃")
            {
                return "1";
            }
            else if (str == "18℃")
            {
                return "2";
            }
            else if (str == "19℃")
            {
                return "3";
            }
            else if (str == "20℃")
            {
                return "4";
            }
            else if (str == "21℃")
            {
                return "5";
            }
            else if (str == "22℃")
            {
                return "6";
            }
            else if (str == "23℃")
            {
                return "7";
            }
            else if (str == "24℃")
            {
                return "8";
            }
            else if (str == "25℃")
            {
                return "9";
            }
            else if (str == "26℃")
            {
                return "10";
            }
            else if (str == "27℃")
            {
                return "11";
            }
            else if (str == "28℃")
            {
                return "12";
            }
            else if (str == "29℃")
            {
                return "13";
            }
            else if (str == "30℃")
            {
                return "14";
            }
            else
                return "0";
        }
        /// <summary>
        /// Reverse of Dry_Temp. "12" gives "28℃", and the default is "16℃".
        /// </summary>
        public static string Get_Dry_Temp(string str)
        {
            switch (str)
            {
                case "0":
                    return ("16℃");
                case "1":
                    return ("17℃");
                case "2":
                    return ("18℃");
                case "3":
                    return ("19℃");
                case "4":
                    return ("20℃");
                case "5":
                    return ("21℃");
                case "6":
                    return ("22℃");
                case "7":
                    return ("23℃");
                case "8":
                    return ("24℃");
                case "9":
                    return ("25℃");
                case "10":
                    return ("26℃");
                case "11":
                    return ("27℃");
                case "12":
                    return ("28℃");
                case "13":
                    return ("29℃");
                case "14":
                    return ("30℃");
                default:
                    return ("16℃");
            }
        }
        /// <summary>
        /// Two-state encoder: On gives "0", Off gives "1", and any other text gives "0".
        /// </summary>
        public static string Temperature_State(string str)
        {
            if (str == Languages.aOn)
            {
                return "0";
            }
            else if (str == Languages.aOff)
            {
                return "1";
            }
            else
                return "0";
        }
        /// <summary>
        /// Decodes the state code. Only "1" shows as Off.
        /// </summary>
        public static string Get_Temperature_State(string str)
        {
            switch (str)
            {
                case "0":
                    return Languages.aOn;
                case "1":
                    return Languages.aOff;
                default:
                    return Languages.aOn;
            }
        }
        /// <summary>
        /// Encodes a mode label into "1" to "5" in the order Normal, Day, Night, Away, Timer.
        /// Unlike the other encoders here, numbering starts at 1, and unmatched text falls back to
        /// "1" (Normal's code), so no label produces "0".
        /// </summary>
        public static string Temperatrue_Mode(string str)
        {
            if (str == Languages.Normal)
            {
                // Normal starts the numbering at 1, and each later mode is one higher, so Timer
                // ends at 5.
                return "1";
            }
            else if (str == Languages.Day)
            {
                return "2";
            }
            else if (str == Languages.Night)
            {
                return "3";
            }
            else if (str == Languages.Away)
            {
                return "4";
            }
            else if (str == Languages.Timer)
            {
                return "5";
            }
            else
                return "1";
        }
        /// <summary>
        /// Reverse of Temperatrue_Mode. Only "1" to "5" have their own case. Every other string,
        /// "0" included, falls to the default and shows as Normal.
        /// </summary>
        public static string Get_Temperatrue_Mode(string str)
        {
            // Matching is on the exact text, so a code with spaces or a leading zero, like " 3" or
            // "03", is not treated as Night.
            switch (str)
            {
                case "1":
                    return Languages.Normal;
                case "2":
                    return Languages.Day;
                case "3":
                    return Languages.Night;
                case "4":
                    return Languages.Away;
                case "5":
                    return Languages.Timer;
                default:
                    return Languages.Normal;
            }
        }
        /// <summary>
        /// Pass-through for the floor rise value; it is stored unchanged.
        /// </summary>
        public static string Floor_Rise_Temp(string str)
        {
            return str;
        }
        /// <summary>
        /// Returns the stored floor rise value unchanged.
        /// </summary>
        public static string Get_Floor_Rise_Temp(string str)
        {
            return str;
        }
        /// <summary>
        /// Pass-through for the floor decrease value, mirroring Floor_Rise_Temp.
        /// </summary>
        public static string Floor_Decrese_Temp(string str)
        {
            return str;
        }
        /// <summary>
        /// Returns the stored floor decrease value unchanged.
        /// </summary>
        public static string Get_Floor_Decrese_Temp(string str)
        {
            return str;
        }
        /// <summary>
        /// Degrees-minus-16 table for the Normal mode temperature: "20℃" gives "4", and anything
        /// else gives "0".
        /// </summary>
        public static string Normal_Temp(string str)
        {
            if (str == "16℃")
            {
                return "0";
            }
            else if (str == "17℃")
            {
                return "1";
            }
            else if (str == "18℃")
            {
                return "2";
            }
            else if (str == "19℃")
            {
                return "3";
            }
            else if (str == "20℃")
            {
                return "4";
            }
            else if (str == "21℃")
            {
                return "5";
            }
            else if (str == "22℃")
            {
                return "6";
            }
            else if (str == "23℃")
            {
                return "7";
            }
            else if (str == "24℃")
            {
                return "8";
            }
            else if (str == "25℃")
            {
                return "9";
            }
            else if (str == "26℃")
            {
                return "10";
            }
            else if (str == "27℃")
            {
                return "11";
            }
            else if (str == "28℃")
            {
                return "12";
            }
            else if (str == "29℃")
            {
                return "13";
            }
            else if (str == "30℃")
            {
                return "14";
            }
            else
                return "0";
        }
        /// <summary>
        /// Reverse of Normal_Temp. "4" gives 16 + 4 = "20℃", and unknown codes give "16℃".
        /// </summary>
        public static string Get_Normal_Temp(string str)
        {
            switch (str)
            {
                case "0":
                    return ("16℃");
                case "1":
                    return ("17℃");
                case "2":
                    return ("18℃");
                case "3":
                    return ("19℃");
                case "4":
                    return ("20℃");
                case "5":
                    return ("21℃");
                case "6":
                    return ("22℃");
                case "7":
                    return ("23℃");
                case "8":
                    return ("24℃");
                case "9":
                    return ("25℃");
                case "10":
                    return ("26℃");
                case "11":
                    return ("27℃");
                case "12":
                    return ("28℃");
                case "13":
                    return ("29℃");
                case "14":
                    return ("30℃");
                default:
                    return ("16℃");
            }
        }
        /// <summary>
        /// Same offset table for the Day mode temperature: "27℃" gives 27 − 16 = 11, returned as
        /// "11".
        /// </summary>
        public static string Day_Temp(string str)
        {
            if (str == "16℃")
            {
                return "0";
            }
            else if (str == "17℃")
            {
                return "1";
            }
            else if (str == "18℃")
            {
                return "2";
            }
            else if (str == "19℃")
            {
                return "3";
            }
            else if (str == "20℃")
            {
                return "4";
            }
            else if (str == "21℃")
            {
                return "5";
            }
            else if (str == "22℃")
            {
                return "6";
            }
            else if (str == "23℃")
            {
                return "7";
            }
            else if (str == "24℃")
            {
                return "8";
            }
            else if (str == "25℃")
            {
                return "9";
            }
            else if (str == "26℃")
            {
                return "10";
            }
            else if (str == "27℃")
            {
                return "11";
            }
            else if (str == "28℃")
            {
                return "12";
            }
            else if (str == "29℃")
            {
                return "13";
            }
            else if (str == "30℃")
            {
                return "14";
            }
            else
                return "0";
        }
        /// <summary>
        /// Reverse of Day_Temp. "11" gives "27℃", and anything outside "0" to "14" gives "16℃".
        /// </summary>
        public static string Get_Day_Temp(string str)
        {
            switch (str)
            {
                case "0":
                    return ("16℃");
                case "1":
                    return ("17℃");
                case "2":
                    return ("18℃");
                case "3":
                    return ("19℃");
                case "4":
                    return ("20℃");
                case "5":
                    return ("21℃");
                case "6":
                    return ("22℃");
                case "7":
                    return ("23℃");
                case "8":
                    return ("24℃");
                case "9":
                    return ("25℃");
                case "10":
                    return ("26℃");
                case "11":
                    return ("27℃");
                case "12":
                    return ("28℃");
                case "13":
                    return ("29℃");
                case "14":
                    return ("30℃");
                default:
                    return ("16℃");
            }
        }
        /// <summary>
        /// Same offset table for the Night mode temperature: "19℃" gives "3", and unmatched text
        /// gives "0".
        /// </summary>
        public static string Night_Temp(string str)
        {
            if (str == "16℃")
            {
                return "0";
            }
            else if (str == "17℃")
            {
                return "1";
            }
            else if (str == "18℃")
            {
                return "2";
            }
            else if (str == "19℃")
            {
                return "3";
            }
            else if (str == "20℃")
            {
                return "4";
            }
            else if (str == "21℃")
            {
                return "5";
            }
            else if (str == "22℃")
            {
                return "6";
            }
            else if (str == "23℃")
            {
                return "7";
            }
            else if (str == "24℃")
            {
                return "8";
            }
            else if (str == "25℃")
            {
                return "9";
            }
            else if (str == "26℃")
            {
                return "10";
            }
            else if (str == "27℃")
            {
                return "11";
            }
            else if (str == "28℃")
            {
                return "12";
            }
            else if (str == "29℃")
            {
                return "13";
            }
            else if (str == "30℃")
            {
                return "14";
            }
            else
                return "0";
        }
        /// <summary>
        /// Reverse of Night_Temp. "3" gives "19℃", and the default is "16℃".
        /// </summary>
        public static string Get_Night_Temp(string str)
        {
            switch (str)
            {
                case "0":
                    return ("16℃");
                case "1":
                    return ("17℃");
                case "2":
                    return ("18℃");
                case "3":
                    return ("19℃");
                case "4":
                    return ("20℃");
                case "5":
                    return ("21℃");
                case "6":
                    return ("22℃");
                case "7":
                    return ("23℃");
                case "8":
                    return ("24℃");
                case "9":
                    return ("25℃");
                case "10":
                    return ("26℃");
                case "11":
                    return ("27℃");
                case "12":
                    return ("28℃");
                case "13":
                    return ("29℃");
                case "14":
                    return ("30℃");
                default:
                    return ("16℃");
            }
        }
        /// <summary>
        /// Same offset table for the Away mode temperature: "30℃" gives "14". Both "16℃" and
        /// unmatched text give "0".
        /// </summary>
        public static string Away_Temp(string str)
        {
            if (str == "16℃")
            {
                return "0";
            }
            else if (str == "17℃")
            {
                return "1";
            }
            else if (str == "18℃")
            {
                return "2";
            }
            else if (str == "19℃")
            {
                return "3";
            }
            else if (str == "20℃")
            {
                return "4";
            }
            else if (str == "21℃")
            {
                return "5";
            }
            else if (str == "22℃")
            {
                return "6";
            }
            else if (str == "23℃")
            {
                return "7";
            }
            else if (str == "24℃")
            {
                return "8";
            }
            else if (str == "25℃")
            {
                return "9";
            }
            else if (str == "26℃")
            {
                return "10";
            }
            else if (str == "27℃")
            {
                return "11";
            }
            else if (str == "28℃")
            {
                return "12";
            }
            else if (str == "29℃")
            {
                return "13";
            }
            else if (str == "30℃")
            {
                return "14";
            }
            else
                return "0";
        }
        /// <summary>
        /// Reverse of Away_Temp. "0" and any unknown code both give "16℃", so the two cases cannot
        /// be told apart after decoding.
        /// </summary>
        public static string Get_Away_Temp(string str)
        {
            switch (str)
            {
                case "0":
                    return ("16℃");
                case "1":
                    return ("17℃");
                case "2":
                    return ("18℃");
                case "3":
                    return ("19℃");
                case "4":
                    return ("20℃");
                case "5":
                    return ("21℃");
                case "6":
                    return ("22℃");
                case "7":
                    return ("23℃");
                case "8":
                    return ("24℃");
                case "9":
                    return ("25℃");
                case "10":
                    return ("26℃");
                case "11":
                    return ("27℃");
                case "12":
                    return ("28℃");
                case "13":
                    return ("29℃");
                case "14":
                    return ("30℃");
                default:
                    return ("16℃");
            }
        }
    }


}
