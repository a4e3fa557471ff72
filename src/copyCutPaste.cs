/*
 * Holds the copy, cut and paste state as static fields, so every caller in the process shares one
 * set of values without creating an instance; resetDefaultValue clears the button and flag fields
 * between operations.
 */
using System.Collections;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Management;
using System.Security.Principal;
using System.Net.NetworkInformation;
using System.Security.Cryptography;

namespace EditLorlarix
{
	/// <summary>
	/// copyCutPaste 的摘要说明。
	/// </summary>
	internal class copyCutPaste
	{


		public static string current_button_kind = null;
		public static string current_selecting_button_kind=null;
		 
		public static copyObject copycut_object = null;

		public static string[] aim_object_liststr = null;

		public static string current_copy_button_id=null;
		public static string pre_cutcopy_id=null;

		public static bool isClickCopyCut = false;
		public static bool isHaveValue = false;
		
		public static ArrayList aim_object_list = null; 

		public static string synchronous_string_or_number = "";
		

		/// <summary>
		/// Resets only the button kind, both ids and the two flags; the selecting kind, copied
		/// object, target lists and synchronous string keep their values.
		/// </summary>
		public static void resetDefaultValue()
		{
			current_button_kind = null;
			current_copy_button_id = null;
			pre_cutcopy_id = null;
			isClickCopyCut = false;
			isHaveValue = false;
		}
	}
}
