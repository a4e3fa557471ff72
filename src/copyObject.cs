/*
 * Stores the identifiers of a copied item and offers a static chunked file copy. CopyFile sizes a
 * buffer from the source length, removes any existing target, then moves data from reader to
 * writer until a read comes back short. Its streams, buffer and buffer size are static fields, so
 * calls running at the same time share them and the buffer outlives each call.
 */
using System;
using System.Data.OleDb;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using System.Management;
using System.Security.Principal;
using System.Net.NetworkInformation;
using System.Security.Cryptography;

namespace EditLorlarix
{
	internal class copyObject
	{
		private string _tableName;
		private string _buttonId;
		private string _aimId;
		private string _tableId;


		public string TableName
		{
			get{ return _tableName; }
			set{ _tableName = value; }
		}

		public string ButtonId
		{
			get{ return _buttonId; }
			set{ _buttonId = value; }
		}

		public string AimId
		{
			get{ return _aimId; }
			set{ _aimId = value; }
		}

		public string TableId
		{
			get{ return _tableId; }
			set{ _tableId = value; }
		}

		private static FileStream fs = null;
		private static BinaryReader br = null;
		 
		private static FileStream tfs = null;
		private static BinaryWriter bw = null;

		private static int buff_size = 0;
		private static byte[]   m_buff   =   null;
		/// <summary>
		/// Copies srcFilePath to aimFilePath in chunks, pausing 10 ms after each one; any exception
		/// closes both files and is shown in a message box rather than rethrown.
		/// </summary>
		public static void CopyFile(string srcFilePath,string aimFilePath)   
		{   
			try
			{
				int fileleng = 0;
				int r_bytes = 0;

				fs = new FileStream(srcFilePath,FileMode.Open,FileAccess.Read);
				br = new BinaryReader(fs);    
				br.BaseStream.Seek(0,System.IO.SeekOrigin.Begin);  
				//设置(5K~31M)大小的数据块进行文件读取(拷贝)，这样可以提高文件拷贝效率并减少系统消耗
				fileleng = (int)fs.Length;
				if(fileleng > 100 * 1024 * 1024)
				{
					buff_size = 30 * 1024 * 1024;
					m_buff = new byte[buff_size];
				}
				if(fileleng > 10 * 1024 * 1024 && fileleng < 100 * 1024 * 1024)
				{
					buff_size = 10 * 1024 * 1024;
					m_buff = new byte[buff_size];
				}
				if(fileleng > 1 * 1024 * 1024 && fileleng < 10 * 1024 * 1024)
				{
					buff_size = 1 * 1024 * 1024;
					m_buff = new byte[buff_size];
				}
				if(fileleng > 10 * 1024 && fileleng < 1 * 1024 * 1024)
				{
					buff_size = 5 * 1024;
					m_buff = new byte[buff_size];
				}
				if(fileleng > 1 * 1024 && fileleng < 10 * 1024)
				{
					buff_size = 1 * 1024;
					m_buff = new byte[buff_size];
				}
				if(fileleng > 100 && fileleng < 1 * 1024)
				{
					buff_size = 100;
					m_buff = new byte[buff_size];
				}
				// Covers files of 100 bytes or less on the first call; sizes exactly on a range
				// boundary, such as 1,048,576 bytes, match no branch, so a buffer left by an
				// earlier call is reused with its size.
				if(m_buff == null)
				{
					buff_size = 100;
					m_buff = new byte[buff_size];
				}
  
				// Deleted first because FileMode.CreateNew throws when the target already exists.
				if (File.Exists(aimFilePath))
				{
					File.Delete(aimFilePath);
				}

				tfs = new FileStream(aimFilePath,FileMode.CreateNew,FileAccess.Write);
				bw = new BinaryWriter(tfs);  

				// Starting at Int32.MaxValue forces at least one read, and the loop ends on any
				// read shorter than buff_size. A 2,500,000-byte file with 1 MB chunks reads
				// 1,048,576, then 1,048,576, then 402,848 bytes; an exact multiple ends with a
				// zero-byte read and write.
				int i = Int32.MaxValue;
				while (i >= buff_size)
				{
					i = br.Read(m_buff, 0, m_buff.Length);  
					bw.Write(m_buff, 0, i);      
					r_bytes += i;
					Thread.Sleep(10);
				}

				tfs.Flush();
				fs.Flush();
				bw.Flush();
				bw.Close();
				br.Close();
				tfs.Close();
				fs.Close();
			}
			catch(Exception ee)
			{
				//出错时也关掉源文件和目标文件，不留下打开的文件
				if (fs != null) fs.Close();
				// Wrapped so a failure while closing the target still lets the message be shown.
				try { if (tfs != null) tfs.Close(); } catch { }
				MessageBox.Show(ee.Message);
			}
		}
	}
}
