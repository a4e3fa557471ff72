/*
 * Downloads configuration files into the DownZone folder under the start-up directory and rebuilds
 * a new, timestamped .mdb database from them. startProcessingDataChange switches clsDataConnect to
 * the new file and creates its base tables. processDataChangeBegin then parses zone.txt into the
 * shared roomList, inserts one sZone row per zone, and passes each of the zone's devices to
 * dataDeviceInfo. dataDeviceInfo creates tables suffixed with that zone's id and fills them from
 * the zone's own text file. Every text source is cut into sections by getAppointedStringValue,
 * then split into lines and comma fields, with defaults for fields that are absent. All state
 * lives in static fields shared by every caller.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Net;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace EditLorlarix
{
    /// <summary>
    /// Has only static members, so its fields behave as one shared session. The path fields,
    /// roomList and the flags keep their values between calls, and every caller sees the same ones.
    /// The database itself is reached only through clsDataConnect's current connection, which
    /// newDataBaseConnect replaces before any import writes a row.
    /// </summary>
    class DownLoadHelp
    {
        /// <summary>
        /// 标识所有文件是否处理完成 
        /// </summary>
        public static bool doneHandleDownloadFiles = false;
        /// <summary>
        /// No method in this class reads or assigns this flag or the two declared beside it; all
        /// three start false.
        /// </summary>
        public static bool doneChangeDownloadFiles = false;
        /// <summary>
        /// 标识下载文件是否全部完成
        /// </summary>
        public static bool doneFileDownLoadAll = false;
        /// <summary>
        /// 从iPad服务器上下载的文件的存储位置
        /// </summary>
        public static string folderPath_DownZone = Application.StartupPath + "\\DownZone";
        /// <summary>
        /// Filled by getFtpFileNameArrayList. That method first clears the list held here and then
        /// stores the reference GetFileList returns, so code that kept the earlier reference finds
        /// it emptied.
        /// </summary>
        public static System.Collections.ArrayList ftpFileNameList = new System.Collections.ArrayList();
        /// <summary>
        /// Passed unchanged as each of the four timeout values that the text download sets on its
        /// WinHttp request in getIPADserverFile.
        /// </summary>
        private static int waitForTime = 15000; 


        /// <summary>
        /// 配置文件中的所有区域对象
        /// </summary>
        private static System.Collections.ArrayList roomList = null;
        /// <summary>
        /// 新建数据库的路径
        /// </summary>
        public static string newDataBasePath = "";
        /// <summary>
        /// 下载前打开的数据库路径
        /// </summary>
        public static string beforeDownloadDataBasePath = "";
        /// <summary>
        /// 通过传递的string（）AC/AF  返回Editor页面的String
        /// </summary>
        /// <param name="windStr"></param>
        /// <returns></returns>
        public static string getAirWindString(string windStr)
        {//空调风模式
            // Maps the four fan-speed names used in the downloaded files ("Auto", "High-wind",
            // "Medium-wind", "Low-wind") to the Chinese labels stored for the editor. Any other
            // text, including a label that is already translated, comes back unchanged. Each test
            // compares the original argument rather than the running result, so at most one rule
            // applies. Matching is exact: "Low-wind" is translated, but "low-wind" with a
            // lower-case first letter is returned as given.
            string str = windStr;
            if (windStr == "Auto") str = "自动";
            if (windStr == "High-wind") str = "高风";
            if (windStr == "Medium-wind") str = "中风";
            if (windStr == "Low-wind") str = "低风";
            return str;
        }



        /// <summary>
        /// 在改变主页编辑界面时重新加载数据
        /// </summary>
        public static bool refreshMainIndexMessage = false;
        /// <summary>
        /// 从文件服务器下载的文件存储位置中创建一个文件夹
        /// </summary>
        /// <param name="folderPath">文件夹路径</param>
        public static void folderCreateDownZone(string folderPath)
        {
            // Creates the folder only when it is absent. Any failure, such as an invalid path or
            // missing rights, is swallowed, so the caller gets no sign that the folder may still
            // not exist. The first later write into it then fails instead, for example a download
            // into DownZone.
            try
            {
                if (Directory.Exists(folderPath) == false)
                {
                    Directory.CreateDirectory(folderPath);
                }
            }
            catch { }
        }
        /// <summary>
        /// 删除指定文件夹
        /// </summary>
        /// <param name="folderPath">文件夹路径</param>
        public static void folderDeleteDownZone(string folderPath)
        {
            // Deletes the folder with everything below it, since the recursive flag is true. A
            // folder that does not exist, or a file held open by another process, raises an
            // exception that is swallowed here. A partly deleted folder can therefore remain
            // without any notice to the caller.
            try
            {
                Directory.Delete(folderPath, true);
            }
            catch { }
        }
        /// <summary>
        /// 从文件服务器中下载文件
        /// </summary>
        /// <param name="openURL">服务器地址</param>
        /// <param name="fileName">文件名</param>
        /// <param name="errorInfo">返回报错信息</param>
        public static void getIPADserverFile(string openURL, string fileName, out string errorInfo)
        {
            // Downloads one file from openURL + "/files/" + fileName into DownZone, under the same
            // name. errorInfo reports "SuccessFully:" when no step throws, and otherwise "Error:"
            // followed by the exception message. Text files go through a WinHttp GET and are
            // rewritten locally as UTF-8 text; .png and .zip files are fetched byte for byte with
            // WebClient. Any other extension downloads nothing but still reports success. DownZone
            // must already exist, because nothing here creates it.
            string response = "";
            string thisRemoteURL = "";
            // Everything is inside the try, including the Substring below, so a fileName shorter
            // than four characters throws and is reported as "Error:" instead of escaping. The
            // extension is simply the last four characters. "a.txt" gives ".txt", but "a.jpeg"
            // gives "jpeg" and matches neither branch.
            try
            {
                //获取文件的后缀名
                string file_extendName = fileName.Substring(fileName.Length - 4, 4);
                //存储文件的本地路径
                string file_localSavePath = Path.Combine(folderPath_DownZone, fileName);
                thisRemoteURL = openURL + "/files/" + fileName;
                // The comparison is done in lower case, so ".TXT" and ".Txt" are treated as text
                // as well.
                if (file_extendName.ToLower() == ".txt")
                {
                    // A new request object is built for every text download and released once its
                    // body has been read; nothing is shared between calls.
                    WinHttp request = new WinHttp();
                    request.Open("GET", openURL + "/files/" + fileName, false);
                    // Sets the wrapper's charset name to UTF-8, the same encoding used below when
                    // the body is written to disk.
                    request.CharsetCodeName = "UTF-8";
                    request.SetRequestHeader("Accept", "image/gif, image/jpeg, image/pjpeg, image/pjpeg, application/xaml+xml, application/x-ms-xbap, application/x-ms-application, application/vnd.ms-excel, application/vnd.ms-powerpoint, application/msword, */*");
                    request.SetRequestHeader("Accept-Language", "zh-cn");
                    request.SetRequestHeader("User-Agent", "Mozilla/4.0 (compatible; MSIE 8.0; Windows NT 5.1; Trident/4.0; .NET CLR 2.0.50727; .NET4.0C; .NET4.0E; InfoPath.2)");
                    request.SetRequestHeader("Accept-Encoding", "gzip, deflate");
                    string addr = openURL.Replace("http://", "");
                    request.SetRequestHeader("Host", addr);
                    request.SetRequestHeader("Connection", "Keep-Alive");
                    // The same waitForTime value fills all four timeout slots of the request.
                    request.SetTimeouts(waitForTime, waitForTime, waitForTime, waitForTime);
                    request.Send(null);
                    bool succeeded = true;
                    request.WaitForResponse(20, out succeeded);
                    // ResponseBody is the whole body as one string, and the local file is written
                    // from this string, not from raw bytes. That is why only text files take this
                    // branch.
                    response = request.ResponseBody;
                    request.ClearPostData();
                    request = null;
                    GC.Collect();
                    if (!File.Exists(file_localSavePath))
                    {
                        File.Create(file_localSavePath).Close();
                    }
                    // With append set to false any earlier copy is overwritten. Encoding.UTF8
                    // writes a byte-order mark first, and readTxtContextFromTxtFile uses that mark
                    // later to read the file as UTF-8 even though it asks for the default
                    // encoding.
                    StreamWriter sw = new StreamWriter(file_localSavePath, false, Encoding.UTF8);
                    sw.Write(response);
                    sw.Close();
                }
                // Binary files skip the string path so their bytes reach the disk unchanged.
                // DownloadFile writes to file_localSavePath and replaces a file of the same name.
                if (file_extendName.ToLower() == ".png" || file_extendName.ToLower() == ".zip")
                {
                    WebClient myWebClient = new WebClient();
                    myWebClient.DownloadFile(new Uri(thisRemoteURL), file_localSavePath);

                    myWebClient.Dispose();
                }
                // Reached only when no step threw. Callers can tell the outcome from the prefix
                // before the colon.
                errorInfo = "SuccessFully:";
            }
            catch (Exception ex)
            {
                // Only the message text is kept, so a timeout, a WebClient failure such as a
                // remote file that does not exist, and an unwritable DownZone all look alike apart
                // from their wording.
                errorInfo = "Error:" + ex.Message;
            }
        }
        /// <summary>
        /// 从本地服务器中下载文件
        /// </summary>
        /// <param name="ftpObj">个人ftp服务器</param>
        /// <param name="resultStr">返回报错信息</param>
        public static void getFtpFileNameArrayList(ftp ftpObj, out string resultStr)
        {
            // The current list is cleared before being replaced, so anyone still holding the
            // previous reference sees it emptied. The new list is whatever GetFileList returns for
            // the "/db" folder, and resultStr passes its status text back to the caller.
            DownLoadHelp.ftpFileNameList.Clear();
            DownLoadHelp.ftpFileNameList = ftpObj.GetFileList("/db", out resultStr);
        }

        #region 从txt文件中读取字符串
        //重要  
        public static bool startProcessingDataChange()
        {
            // The order matters here. The new database must be created and opened, with its base
            // tables in place, before processDataChangeBegin inserts anything, because every
            // insert runs on clsDataConnect's current connection. The return value is
            // processDataChangeBegin's success flag.
            newDataBaseConnect();
            string VoiceControlString = readTxtContextFromTxtFile("VoiceControl.txt");
            return processDataChangeBegin();
        }

        /// <summary>
        /// Does the same as the parameterless overload, except that the new database file is named
        /// after filename followed by the timestamp in parentheses, instead of the fixed "DownLoad"
        /// prefix.
        /// </summary>
        public static bool startProcessingDataChange(string filename)
        {
            newDataBaseConnect(filename);
            return processDataChangeBegin();
        }


        /// <summary>
        /// 处理从电脑web服务器下载的配置文件
        /// </summary>
        private static void dataRemoteSwitchInformation()
        {
            // Copies the MAC entries of RemoteSwitch.ini into two tables. [MAC] Count gives how
            // many numbered sections MAC1..MACn follow, and each section's RoomCount gives how
            // many RoomName keys link zones to that MAC. The whole loop sits inside one try with
            // an empty catch. A non-numeric count or a failing insert therefore stops the loop at
            // that point without notice, and rows already inserted stay in place.
            try
            {
                // The ini file is read from DownZone, the same folder the text files were
                // downloaded into.
                IniFile ini = new IniFile(folderPath_DownZone + "\\RemoteSwitch.ini");
                // Example: Count=2 makes the loop read sections MAC1 and MAC2. When the count is
                // absent the value passed as "0" applies and no rows are written.
                int wechatMacCount = int.Parse(ini.ReadString("MAC", "Count", "0"));
                for (int i = 1; i <= wechatMacCount; i++)
                {
                    string remark = ini.ReadString("MAC" + i, "Remark", "");
                    string thisMAC = ini.ReadString("MAC" + i, "MAC", "");
                    string thisPwd = ini.ReadString("MAC" + i, "Password", "");
                    // Each MAC section writes one row with its MAC, password and remark, bound to
                    // the three placeholders in that order.
                    string sql_wechatMac = "insert into WechatMAC(MAC,Pwd,Remark) values(?,?,?)";
                    clsDataConnect.ExceSql(sql_wechatMac, thisMAC, thisPwd, remark);
                    // RoomCount=3 reads RoomName1 to RoomName3. Each name is inserted together
                    // with this section's MAC, and the names are not checked against the zones in
                    // zone.txt.
                    int thisRoomCount = int.Parse(ini.ReadString("MAC" + i, "RoomCount", "0"));
                    for (int j = 1; j <= thisRoomCount; j++)
                    {
                        string roomName = ini.ReadString("MAC" + i, "RoomName" + j, "");
                        string sql_wechatRoomMac = "insert into WechatRoomMAC(RoomName,MAC) values(?,?)";
                        clsDataConnect.ExceSql(sql_wechatRoomMac, roomName, thisMAC);
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Fills the freshly created database from the downloaded files in a fixed order. zone.txt
        /// is parsed first, then the remote-switch MACs are inserted. Next, each zone gets its
        /// sZone row, device tables, hotel, voice and temperature data. Finally the security lock
        /// settings and the access-control file are stored. Exceptions from parsing, such as a
        /// non-numeric temperature field, are not caught here and reach the caller, and rows
        /// written before that point stay in place.
        /// </summary>
        private static bool processDataChangeBegin()
        {
            // The returned flag is in effect the result of dataRoomInformation. dataDeviceInfo
            // always returns true, so the later assignment can only keep the flag true.
            bool isSucess = true;
            #region DataBase zone information table message

            #region  dataRoomInformation
            // This call only parses zone.txt into roomList; no rows are written yet. A false
            // result leaves roomList empty, so the per-zone block below is skipped entirely.
            isSucess = dataRoomInformation();
            #endregion

            //远程开关信息
            dataRemoteSwitchInformation();

            #region dataDeviceTemperatureDisplay;

            #region  doro device information waring
            //doro device information waring
            if (roomList != null && roomList.Count > 0)
            {

                // Read once, before the zone loop, and searched again for each zone, so every
                // zone's voice sections come from this one file. A file that was not downloaded
                // reads as empty, and the voice steps are then skipped for all zones.
                string VoiceControlString = readTxtContextFromTxtFile("VoiceControl.txt");
                VoiceControlString = VoiceControlString.Trim();
                // roomList holds the RoomObject entries in zone.txt order, so zones are inserted
                // and given their ids in the order they appear in that file.
                foreach (RoomObject roomObj in roomList)
                {
                    //保存到zone数据库，添加区域名；
                    int room_id = 0;
                    // room_id is the id getIdentity returns for this insert. It serves as the
                    // zone's key in every later insert and as the numeric suffix of every per-zone
                    // table; zone id 5 gives tables such as light5 or tv5.
                    string sqlRoom = "insert into sZone(zoneName,backimage) values(?,?)";
                    room_id = clsDataConnect.getIdentity(sqlRoom, "sZone", roomObj.Room_name, roomObj.Room_icon_value);//保存该条添加的区域名，success

                    ///获取roomObj.Room_devices_string如"Room_devices_string": "Light*灯光*0*1*0*0*0*1*灯光*0*27*0*0/1*50\n*Curtain*窗帘*0*1*0*0*0*1*窗帘*0*29*0*0/1*0\n*Scene*zzzzzzzzz*0*1*0*0/1*0*21\n*Audio*Audio*0*1*0*0/1*0*14\n*Audio*Audio*0*1*0*0/2*1*14\n",
                    //保存区域设备到区域数据库
                    if (roomObj.Room_devices_string != null && roomObj.Room_devices_string != "\n")
                    {
                        // The device list is one '*'-separated string in which each element is
                        // "name/type". For example, "Hall lights/2*Curtain/6" yields "Hall
                        // lights/2" and "Curtain/6". Trimming first removes the line breaks that
                        // the section search leaves at both ends.
                        string Room_devices_string = roomObj.Room_devices_string;
                        Room_devices_string = Room_devices_string.Trim();
                        string[] elementsArray = Room_devices_string.Split('*');
                        if (elementsArray != null && elementsArray.Length > 0)
                        {
                            // e + 1 becomes cDevice_orderNum, so the first element gets order 1.
                            // An empty element between two '*' is still inserted, with name "" and
                            // type "0".
                            for (int e = 0; e < elementsArray.Length; e++)
                            {
                                string elementText = elementsArray[e];
                                string elementString = "Null";
                                string elementType = "0";
                                // An element without '/' keeps type "0". dataDeviceInfo's switch
                                // ignores that type, but the cDeviceOrder row is still written.
                                // Any '/' parts after the second are dropped.
                                string[] elementParts = elementText.Split('/');
                                if (elementParts != null && elementParts.Length > 0) elementString = elementParts[0];
                                if (elementParts != null && elementParts.Length > 1) elementType = elementParts[1];
                                string sql = "insert into cDeviceOrder(cDevice_Name,cDevice_cid,cDevice_orderNum,sZone_ID) values(?,?,?,?)";
                                clsDataConnect.ExceSql(sql, elementString, elementType, e + 1, room_id);//将设备类型保存到cDevice表，
                                // Called once per element, so two elements of the same type in one
                                // zone run the same case twice against the same zone id. The
                                // returned value overwrites isSucess, and it is always true.
                                isSucess = dataDeviceInfo(roomObj.Room_name, room_id.ToString(), elementString, elementType);
                            }
                        }
                    }
                    //将连接大哥创建，并添加数据
                    if (roomObj.Room_hotel_port != null && roomObj.Room_hotel_password != "")
                    {
                        // Creates a per-zone hotel table holding one row with fields 3 to 6 of the
                        // zone line. The test above passes for any zone line with at least five
                        // '*' fields. With exactly five the port is set but the password stays
                        // null, and null is not equal to "".
                        string dropTab = string.Format("create table zoneHotelMessage{0}(ID AutoIncrement not null primary key,IPvalue string, Portvalue string,MACvalue string,PASSvalue string)", room_id);
                        clsDataConnect.ExceSql(dropTab);
                        string hotelMessage = string.Format("insert into zoneHotelMessage{0}(IPvalue,Portvalue,MACvalue,PASSvalue) values(?,?,?,?)", room_id);
                        clsDataConnect.ExceSql(hotelMessage, roomObj.Room_hotel_ip, roomObj.Room_hotel_port, roomObj.Room_hotel_mac, roomObj.Room_hotel_password);
                    }
                    //语音截取教函
                    #region 语音控制
                    //语音控制
                    if (VoiceControlString != null && VoiceControlString != "\n" && VoiceControlString != "")
                    {
                        // This zone's voice rows sit under "#deviceVoiceName*二级语音*" followed by
                        // the zone name. Each row is "voice name|entries", where the entries are
                        // '*'-separated comma lists. For example, "Lights on|1,2,3,4,5*1,3,3,4,5"
                        // gives one yuyinName row and two yuyinDevice rows under it.
                        string voice = getAppointedStringValue(VoiceControlString, "#deviceVoiceName*二级语音*" + roomObj.Room_name, "#Enddevice");
                        voice = voice.Trim();
                        if (voice != null && voice != "\n" && voice != "")
                        {
                            string[] voiceRowArr = voice.Split('\n');
                            foreach (string voiceRow in voiceRowArr)
                            {
                                string[] voiceArr = voiceRow.Split('|');
                                string voiceName = "";
                                string voiceAll = "";
                                // A row without '|' leaves voiceName empty, so the check below
                                // skips it entirely and writes nothing for that line.
                                if (voiceArr.Length > 1)
                                {
                                    voiceName = voiceArr[0];
                                    voiceAll = voiceArr[1];
                                }
                                int yuyinID = 0;
                                if (voiceName != "")
                                {
                                    string sqlyuyin = "insert into yuyinName(yuyinName,sZoneID) values(?,?)";
                                    // yuyinID, the id returned for the new name row, links every
                                    // device row of this voice name back to it, together with the
                                    // zone id.
                                    yuyinID = clsDataConnect.getIdentity(sqlyuyin, "yuyinName", voiceName, room_id);
                                    // The literal "0,0,0,0,0" marks a voice name with no device
                                    // entries. Only the name row is kept, and no yuyinDevice rows
                                    // are written for it.
                                    if (voiceAll != "0,0,0,0,0")
                                    {
                                        string[] voice_array = voiceAll.Split('*');
                                        foreach (string voice_rowStr in voice_array)
                                        {
                                            string[] voice_rowStrArr = voice_rowStr.Split(',');
                                            string SubNet_yuyin = "0";
                                            string Devid_yuyin = "0";
                                            string type_yuyin = "0";
                                            string obj1_yuyin = "0";
                                            string obj2_yuyin = "0";
                                            string obj3_yuyin = "0";
                                            string obj4_yuyin = "0";

                                            // Only the first five comma fields are stored. Fields
                                            // that are absent stay "0", and the carriage returns
                                            // left by Windows line ends are removed from each
                                            // field, because lines were split on '\n' alone.
                                            if (voice_rowStrArr != null && voice_rowStrArr.Length > 0) SubNet_yuyin = voice_rowStrArr[0].Replace("\r", "");
                                            if (voice_rowStrArr != null && voice_rowStrArr.Length > 1) Devid_yuyin = voice_rowStrArr[1].Replace("\r", "");
                                            if (voice_rowStrArr != null && voice_rowStrArr.Length > 2) type_yuyin = voice_rowStrArr[2].Replace("\r", "");
                                            if (voice_rowStrArr != null && voice_rowStrArr.Length > 3) obj1_yuyin = voice_rowStrArr[3].Replace("\r", "");
                                            if (voice_rowStrArr != null && voice_rowStrArr.Length > 4) obj2_yuyin = voice_rowStrArr[4].Replace("\r", "");
                                            if (voice_rowStrArr != null && voice_rowStrArr.Length > 5) obj3_yuyin = voice_rowStrArr[5].Replace("\r", "");
                                            if (voice_rowStrArr != null && voice_rowStrArr.Length > 6) obj4_yuyin = voice_rowStrArr[6].Replace("\r", "");


                                            // Values bind to the ? placeholders by position, so
                                            // this argument order must match the column list:
                                            // subnet, device, type, object1, object2, voice id and
                                            // zone id.
                                            string sqlIOs_Data = "insert into yuyinDevice(SubNet,Devid,dtype,object1,object2,yuyinid,sZoneID) values(?,?,?,?,?,?,?)";
                                            clsDataConnect.ExceSql(sqlIOs_Data, SubNet_yuyin, Devid_yuyin, type_yuyin, obj1_yuyin, obj2_yuyin, yuyinID, room_id);
                                        }
                                    }
                                }
                            }
                        }
                        #endregion
                        #region 语音类型   Failed

                        //语音控制
                        string voiceF = getAppointedStringValue(VoiceControlString, "#deviceVoiceName*FAILED*" + roomObj.Room_name, "#Enddevice");
                        // The FAILED section uses the same heading pattern, with "FAILED" in place
                        // of the level word, but its rows are plain comma lists with no name part.
                        // Its table is created only when the section has content, so
                        // RoomVoiceFailObject{id} exists only for zones that have such a section.
                        voiceF = voiceF.Trim();
                        if (voiceF != null && voiceF != "\n" && voiceF != "")
                        {
                            string drop_roomvoice = string.Format("create table RoomVoiceFailObject{0}(ID AutoIncrement not null primary key,SubNet int not null default 0, Devid int not null default 0,dtype int not null default 0,object1 int not null default 0,object2 int not null default 0,object3 int not null default 0,remark memo)", room_id);
                            clsDataConnect.ExceSql(drop_roomvoice);
                            // Each line becomes one row. As with the voice entries, only the first
                            // five fields are written and the rest keep the column defaults.
                            string[] voiceFArr = voiceF.Split('\n');
                            foreach (string voiceRow in voiceFArr)
                            {
                                string[] voiceArr = voiceRow.Split(',');
                                string SubNet_yuyin = "0";
                                string Devid_yuyin = "0";
                                string type_yuyin = "0";
                                string obj1_yuyin = "0";
                                string obj2_yuyin = "0";
                                string obj3_yuyin = "0";
                                string obj4_yuyin = "0";

                                if (voiceArr != null && voiceArr.Length > 0) SubNet_yuyin = voiceArr[0].Replace("\r", "");
                                if (voiceArr != null && voiceArr.Length > 1) Devid_yuyin = voiceArr[1].Replace("\r", "");
                                if (voiceArr != null && voiceArr.Length > 2) type_yuyin = voiceArr[2].Replace("\r", "");
                                if (voiceArr != null && voiceArr.Length > 3) obj1_yuyin = voiceArr[3].Replace("\r", "");
                                if (voiceArr != null && voiceArr.Length > 4) obj2_yuyin = voiceArr[4].Replace("\r", "");
                                if (voiceArr != null && voiceArr.Length > 5) obj3_yuyin = voiceArr[5].Replace("\r", "");
                                if (voiceArr != null && voiceArr.Length > 6) obj4_yuyin = voiceArr[6].Replace("\r", "");

                                // The {0} is filled with the zone id by string.Format before the ?
                                // values are bound. For zone 5 the rows go to
                                // RoomVoiceFailObject5.
                                string sqlIOs_Data = "insert into RoomVoiceFailObject{0}(SubNet,Devid,dtype,object1,object2) values(?,?,?,?,?)";
                                string strYuyinDevice = string.Format(sqlIOs_Data, room_id);
                                clsDataConnect.ExceSql(strYuyinDevice, SubNet_yuyin, Devid_yuyin, type_yuyin, obj1_yuyin, obj2_yuyin);
                            }
                        }
                        #endregion
                    }

                    //获取RoomObject对象中的Room_name组成文件名读取文本内容
                    string roomFileText = readTxtContextFromTxtFile(roomObj.Room_name + ".txt");
                    // Each zone has its own text file named after the zone: zone "Hall" reads
                    // Hall.txt from DownZone. The temperature section below and every device
                    // section in dataDeviceInfo come from that file.
                    roomFileText = roomFileText.Trim();
                    if (roomFileText != null && roomFileText != "\n" && roomFileText != "")
                    {
                        // Rows have the form flag,display,subnet,device,channel. Flag 1 fills the
                        // indoor values and flag 2 the outdoor ones, and a later row with the same
                        // flag overwrites an earlier one. Example: "1,1,4,20,3" sets
                        // display_indoor 1, SubNet_indoor 4, Devid_indoor 20 and Channel_indoor 3.
                        // Without a flag-2 row the outdoor values stay 0.
                        string eTemperatureDisplay = getAppointedStringValue(roomFileText, "#deviceTemp*RoomTemperature", "#Enddevice");
                        eTemperatureDisplay = eTemperatureDisplay.Trim();
                        if (eTemperatureDisplay != null && eTemperatureDisplay != "\n" && eTemperatureDisplay != "")
                        {
                            /// #deviceTemp*RoomTemperature
                            ///1，1，4，-20，60\n;
                            ///2，1，4，-20，60\n;
                            /// #Enddevice
                            //sql
                            int s_indoor = 0;
                            int d_indoor = 0;
                            int c_indoor = 0;
                            int display_indoor = 0;
                            int s_outdoor = 0;
                            int d_outdoor = 0;
                            int c_outdoor = 0;
                            int display_outdoor = 0;
                            // Rows are split on '\n' only; the carriage return a Windows file
                            // leaves at the end of each line is removed field by field below.
                            string[] elementsArr = eTemperatureDisplay.Split('\n');
                            foreach (string rowStr in elementsArr)
                            {
                                string[] rowStrArr = rowStr.Split(',');
                                string rowFlag = "0";
                                string subNetTemp = "0";
                                string devidTemp = "0";
                                string channelTemp = "0";
                                string displayTemp = "0";
                                // The display value is field 1, ahead of the address fields, so
                                // the order in the file is flag, display, subnet, device, channel.
                                if (rowStrArr != null && rowStrArr.Length > 0) rowFlag = rowStrArr[0].Replace("\r", "");
                                if (rowStrArr != null && rowStrArr.Length > 1) displayTemp = rowStrArr[1].Replace("\r", "");
                                if (rowStrArr != null && rowStrArr.Length > 2) subNetTemp = rowStrArr[2].Replace("\r", "");
                                if (rowStrArr != null && rowStrArr.Length > 3) devidTemp = rowStrArr[3].Replace("\r", "");
                                if (rowStrArr != null && rowStrArr.Length > 4) channelTemp = rowStrArr[4].Replace("\r", "");
                                // int.Parse throws on an empty or non-numeric field, and nothing
                                // in this method catches it. One bad row therefore aborts the rest
                                // of the import from this point, leaving the earlier rows in the
                                // new database.
                                if (rowFlag == "1")  //indoor 内室
                                {
                                    s_indoor = int.Parse(subNetTemp);
                                    d_indoor = int.Parse(devidTemp);
                                    c_indoor = int.Parse(channelTemp);
                                    display_indoor = int.Parse(displayTemp);
                                }
                                else if (rowFlag == "2")
                                {
                                    // Rows whose flag is neither "1" nor "2" are read but change
                                    // nothing.
                                    s_outdoor = int.Parse(subNetTemp);
                                    d_outdoor = int.Parse(devidTemp);
                                    c_outdoor = int.Parse(channelTemp);
                                    display_outdoor = int.Parse(displayTemp);
                                }

                            }
                            // Values are placed directly into the SQL text rather than bound. They
                            // are all ints parsed above, so only digits and signs end up in the
                            // statement. One row per zone is written, and only when the section
                            // has content.
                            string sqlTemp = "insert into TemperatureDisplay(SubNet_indoor,Devid_indoor,Channel_indoor,display_indoor,SubNet_outdoor,Devid_outdoor,Channel_outdoor,display_outdoor,sZoneID) values({0},{1},{2},{3},{4},{5},{6},{7},{8})";
                            string sqlT = string.Format(sqlTemp, s_indoor, d_indoor, c_indoor, display_indoor, s_outdoor, d_outdoor, c_outdoor, display_outdoor, room_id);
                            clsDataConnect.ExceSql(sqlT);
                        }
                    }
                }
            }
            #endregion
            #endregion
            #endregion
            #region DataBase LocalSettingTable
            //安防密码 .txt
            string securLockPWD = readTxtContextFromTxtFile("SecurityLockPWD.txt");
            // In SecurityLockPWD.txt the first line is stored as SecurityLockPWD and the second as
            // MediaServerIP, each trimmed. Further lines are ignored, a one-line file leaves
            // MediaServerIP empty, and an absent or empty file writes no LocalSettingTable row.
            securLockPWD = securLockPWD.Trim();
            if (securLockPWD != null && securLockPWD != "\n" && securLockPWD != "")
            {
                string[] securLockPWDArray = securLockPWD.Split('\n');
                string content1 = "";
                string content2 = "";
                for (int l = 0; l < securLockPWDArray.Length; l++)
                {
                    string text = securLockPWDArray[l];
                    if (l == 0) content1 = text.Trim();
                    if (l == 1) content2 = text.Trim();
                }
                // One row is written per import, and it is the only row this method adds to
                // LocalSettingTable.
                string sqlSecurLockPWD = "insert into LocalSettingTable(SecurityLockPWD,MediaServerIP) values(?,?)";
                clsDataConnect.ExceSql(sqlSecurLockPWD, content1, content2);
            }
            #endregion
            #region DataBase HDLAccess Data
            //hdl 场景文件
            string hdl_String = readTxtContextFromTxtFile("HDLAccess.txt");
            // The access-control file holds three linked kinds of section: a scene list, one
            // device section per scene key, and a camera list. A file that was not downloaded
            // reads as empty and skips all of them.
            hdl_String = hdl_String.Trim();
            if (hdl_String != null && hdl_String != "\n" && hdl_String != "")
            {
                #region  门禁
                //menjinList
                string menjinList = getAppointedStringValue(hdl_String, "#deviceScreen*场景", "#Enddevice");
                // Scene-list rows are "key,name". Each name gets a menjinName row, and its key
                // then selects that scene's "#deviceObject*key" section in the same file.
                menjinList = menjinList.Trim();
                if (menjinList != null && menjinList != "\n" && menjinList != "")
                {
                    string[] menjinListRowArr = menjinList.Split('\n');
                    foreach (string menjinRow in menjinListRowArr)
                    {
                        // Missing fields leave the key and name empty; a row without a key still
                        // gets a name row.
                        string[] menjinArr = menjinRow.Split(',');
                        string scenceID = "";
                        string menjinName = "";
                        int menjinsceneID = 0;
                        if (menjinArr != null && menjinArr.Length > 0) scenceID = menjinArr[0].Replace("\r", "");
                        if (menjinArr != null && menjinArr.Length > 1) menjinName = menjinArr[1].Replace("\r", "");
                        string sqlmenjinName = "insert into menjinName(listName) values(?)";
                        // menjinsceneID is the id returned for the new scene row. It ties each
                        // device row written below to its scene.
                        menjinsceneID = clsDataConnect.getIdentity(sqlmenjinName, "menjinName", menjinName);
                        string mBulkString = getAppointedStringValue(hdl_String, "#deviceObject*" + scenceID, "#Enddevice");
                        mBulkString = mBulkString.Trim();
                        if (mBulkString != null && mBulkString != "\n" && mBulkString != "")
                        {
                            // Device rows are subnet,device,type,object1,object2, with "0" for any
                            // field that is absent and carriage returns removed from each field.
                            string[] mBS_Array = mBulkString.Split('\n');
                            foreach (string mBS_Row in mBS_Array)
                            {
                                string[] mArray = mBS_Row.Split(',');
                                string SubNetID = "0";
                                string DeviceID = "0";
                                string deviceType = "0";
                                string object1 = "0";
                                string object2 = "0";
                                if (mArray != null && mArray.Length > 0) SubNetID = mArray[0].Replace("\r", "");
                                if (mArray != null && mArray.Length > 1) DeviceID = mArray[1].Replace("\r", "");
                                if (mArray != null && mArray.Length > 2) deviceType = mArray[2].Replace("\r", "");
                                if (mArray != null && mArray.Length > 3) object1 = mArray[3].Replace("\r", "");
                                if (mArray != null && mArray.Length > 4) object2 = mArray[4].Replace("\r", "");
                                string sqlMenjin = "insert into menjinDevice(SubNet,Devid,dtype,object1,object2,menjinid) values(?,?,?,?,?,?)";
                                clsDataConnect.ExceSql(sqlMenjin, SubNetID, DeviceID, deviceType, object1, object2, menjinsceneID);
                            }
                        }
                    }
                }
                #endregion
                #region 摄像机
                // Camera rows are told apart by field count. Fewer than six fields is a URL camera
                // stored with type "2": URL in field 0, remarks in field 2, switch number and
                // value in fields 3 and 4. Six or more is an address camera: IP, port, user,
                // password, channel and type, then remarks, switch number, switch value and remote
                // value.
                string menjincamera = getAppointedStringValue(hdl_String, "#deviceCamera*摄像监控", "#Enddevice");
                menjincamera = menjincamera.Trim();
                if (menjincamera != null && menjincamera != "\n" && menjincamera != "")
                {
                    string[] menjinListRowArr = menjincamera.Split('\n');
                    foreach (string cameraNo in menjinListRowArr)
                    {
                        string[] v_array = cameraNo.Split(',');
                        string v_type = "1";
                        string v_url = "";
                        string v_IP = "";
                        string v_port = "";
                        string v_admin = "";
                        string v_pw = "";
                        string v_chanel = "";
                        string v_remarks = "";
                        string v_switchHao = "0";
                        string v_switchValue = "0";
                        string v_remoteValue = "";
                        // Split never returns null, so this test always passes. A blank line gives
                        // a one-element array and is stored as a URL camera with an empty URL.
                        if (v_array != null)
                        {
                            if (v_array.Length < 6)
                            {
                                // Field 1 of a URL camera is not read.
                                v_type = "2";
                                v_url = v_array[0].Replace("\r", "");
                                if (v_array.Length > 2) v_remarks = v_array[2].Replace("\r", "");
                                if (v_array.Length > 3) v_switchHao = v_array[3].Replace("\r", "");
                                if (v_array.Length > 4) v_switchValue = v_array[4].Replace("\r", "");
                            }
                            else
                            {
                                // Address cameras keep the URL empty; the type stays "1" unless
                                // field 5 gives another value.
                                if (v_array.Length > 0) v_IP = v_array[0].Replace("\r", "");
                                if (v_array.Length > 1) v_port = v_array[1].Replace("\r", "");
                                if (v_array.Length > 2) v_admin = v_array[2].Replace("\r", "");
                                if (v_array.Length > 3) v_pw = v_array[3].Replace("\r", "");
                                if (v_array.Length > 4) v_chanel = v_array[4].Replace("\r", "");
                                if (v_array.Length > 5) v_type = v_array[5].Replace("\r", "");
                                // Type values written as "#1" or "#3" are normalised to "1" and
                                // "3"; any other text is stored as given.
                                if (v_type == "#1") v_type = "1";
                                if (v_type == "#3") v_type = "3";
                                if (v_array.Length > 6) v_remarks = v_array[6].Replace("\r", "");
                                if (v_array.Length > 7) v_switchHao = v_array[7].Replace("\r", "");
                                if (v_array.Length > 8) v_switchValue = v_array[8].Replace("\r", "");
                                if (v_array.Length > 9) v_remoteValue = v_array[9].Replace("\r", "");
                            }
                            // One menjinCamera1 row is written per line. Columns that do not apply
                            // to the camera's kind are stored as empty strings or the defaults set
                            // above.
                            string sqlMencam = "insert into menjinCamera1(caType,caUrl,caIP,caPort,caAdmin,caPW,caChanel,remarks,switchHao,switchValue,remoteValue) values(?,?,?,?,?,?,?,?,?,?,?)";
                            clsDataConnect.ExceSql(sqlMencam, v_type, v_url, v_IP, v_port, v_admin, v_pw, v_chanel, v_remarks, v_switchHao, v_switchValue, v_remoteValue);
                        }
                    }
                }

                #endregion
            }
            #endregion
            #endregion
            // False only when zone.txt was empty or had fewer than three lines after trimming;
            // none of the later steps lowers it.
            return isSucess;
        }


        /// <summary>
        /// Creates and fills the tables for one device of one zone. deviceType selects the case,
        /// and roomID, the zone's id as text, is appended to every table name the case creates.
        /// deviceName completes the section headings looked up in roomName.txt. For example, type
        /// "2" named "Lights" reads "#deviceLamp*Lights" and writes light5 for zone 5. Types not
        /// listed here, including "0", do nothing. The result is always true.
        /// </summary>
        private static bool dataDeviceInfo(string roomName, string roomID, string deviceName, string deviceType)
        {
            // The zone file is read again for every device, so a zone with ten devices reads it
            // ten times. All the sections below come from this one text.
            bool isSuccess = true; string containText = readTxtContextFromTxtFile(roomName + ".txt");
            containText = containText.Trim();
            string drop_tv = ""; string getTvString = "";
            // The type codes come from the part after '/' in each zone.txt device element.
            switch (deviceType)
            {
                // TV: besides the tv table for this device's buttons, this case builds program,
                // channel-category and satellite tables from fixed headings. Those sections are
                // therefore shared by every TV device of the zone.
                case "1":    //tv
                    // Table names end in the zone id, so tv5 belongs to zone 5; every per-zone
                    // table below follows the same rule.
                    drop_tv = string.Format("create table tv{0}(id AutoIncrement not null primary key,snet int not null default 0, sdevid int not null default 0,stype int not null default 2,object1 int not null default 0,object2 int not null default 0,cotrltype string,remarks string,choose int not null default 0)", roomID);
                    clsDataConnect.ExceSql(drop_tv);
                    // The heading is "#deviceTV*" followed by the device name, so the name in
                    // zone.txt must match the heading in the zone file. Matching ignores case.
                    getTvString = getAppointedStringValue(containText, "#deviceTV*" + deviceName, "#Enddevice");
                    getTvString = getTvString.Trim();
                    // Every section is checked the same way: a trimmed result of "" means the
                    // heading was absent or had nothing before the next #Enddevice, and the block
                    // is skipped.
                    if (getTvString != null && getTvString != "\n" && getTvString != "")
                    {
                        string[] tvArr = getTvString.Split('\n');
                        foreach (string tv_rowStr in tvArr)
                        {
                            // Button rows are name,subnet,device,type,object1,object2, with "0"
                            // for any absent numeric field and carriage returns removed from every
                            // field.
                            string[] tv_rowStrA = tv_rowStr.Split(',');
                            string tv_name = "";
                            string tv_snet = "0";
                            string tv_sdevid = "0";
                            string tv_stype = "0";
                            string tv_object1 = "0";
                            string tv_object2 = "0";
                            if (tv_rowStrA != null && tv_rowStrA.Length > 0) tv_name = tv_rowStrA[0].Replace("\r", "");
                            if (tv_rowStrA != null && tv_rowStrA.Length > 1) tv_snet = tv_rowStrA[1].Replace("\r", "");
                            if (tv_rowStrA != null && tv_rowStrA.Length > 2) tv_sdevid = tv_rowStrA[2].Replace("\r", "");
                            if (tv_rowStrA != null && tv_rowStrA.Length > 3) tv_stype = tv_rowStrA[3].Replace("\r", "");
                            if (tv_rowStrA != null && tv_rowStrA.Length > 4) tv_object1 = tv_rowStrA[4].Replace("\r", "");
                            if (tv_rowStrA != null && tv_rowStrA.Length > 5) tv_object2 = tv_rowStrA[5].Replace("\r", "");
                            // The name is normalised by getTv_cotrltype, and the remark is then
                            // derived from the normalised name by getTv_remarks. "cancel" becomes
                            // "Cancel" with remark "Exit", and "1#" stays "1#" with remark "1".
                            tv_name = getTv_cotrltype(tv_name);
                            string remarks = getTv_remarks(tv_name);
                            string sqlIOs_Data = "insert into tv{0}(snet,sdevid,stype,object1,object2,cotrltype,remarks) values(?,?,?,?,?,?,?)";
                            string str_Data_tv = string.Format(sqlIOs_Data, roomID);
                            clsDataConnect.ExceSql(str_Data_tv, tv_snet, tv_sdevid, tv_stype, tv_object1, tv_object2, tv_name, remarks);
                        }
                    }
                    //电视节目
                    string drop_tvshowName = string.Format("create table tvshowName{0}(ID AutoIncrement not null primary key,listName string, zid int not null default 0,pic int not null default 0,remark string)", roomID);
                    // These four tables are created even when no program or category section
                    // exists, so they exist, possibly empty, for every zone that has a TV device.
                    clsDataConnect.ExceSql(drop_tvshowName);
                    string drop_tvshowdata = string.Format("create table tvshowdata{0}(ID AutoIncrement not null primary key,SubNet int not null default 0, Devid int not null default 0,dtype int not null default 0,object1 int not null default 0,object2 int not null default 0,tvid int not null default 0,remark memo,delay_time int not null default 0)", roomID);
                    clsDataConnect.ExceSql(drop_tvshowdata);
                    string drop_tvChannle = string.Format("create table TVshowChannle{0}(ID AutoIncrement not null primary key,tvChannleName string, tvChnanleSeq int not null default 0)", roomID);
                    clsDataConnect.ExceSql(drop_tvChannle);
                    string drop_tvChannleProAss = string.Format("create table TVshowChannleProAss{0}(ID AutoIncrement not null primary key,tvprogramID int not null default 0,tvchannleID int not null default 0,tvchannleProSeq int not null default 0)", roomID);
                    clsDataConnect.ExceSql(drop_tvChannleProAss);
                    // Program rows are key,name,picture,(field 3, not read),zone. Example:
                    // "p1,News,news,x,2" stores listName "News", zid "2", the picture id of
                    // news.png and remark "news", then reads the "#deviceTVshowObject*p1" section.
                    string getTvShowString = getAppointedStringValue(containText, "#deviceTVshow*电视频道", "#Enddevice");
                    getTvShowString = getTvShowString.Trim();
                    if (getTvShowString != null && getTvShowString != "\n" && getTvShowString != "")
                    {
                        string[] tvShowArr = getTvShowString.Split('\n');
                        foreach (string tvShowRow in tvShowArr)
                        {
                            string[] tvShowRowArr = tvShowRow.Split(',');
                            string showKey = "";
                            string showName = "";
                            string showPic = "";
                            string showZid = "0";
                            int showPicID = 0;
                            if (tvShowRowArr != null && tvShowRowArr.Length > 0) showKey = tvShowRowArr[0].Replace("\r", "");
                            if (tvShowRowArr != null && tvShowRowArr.Length > 1) showName = tvShowRowArr[1].Replace("\r", "");
                            if (tvShowRowArr != null && tvShowRowArr.Length > 2) showPic = tvShowRowArr[2].Replace("\r", "");
                            if (tvShowRowArr != null && tvShowRowArr.Length > 4) showZid = tvShowRowArr[4].Replace("\r", "");
                            // Copies DownZone\<pic>.png into TV_logo and returns its picture-table
                            // id, or 0 when the file is absent or empty. That id goes into pic and
                            // the bare name into remark.
                            pictureCopy_TvPrograms(showPic, out showPicID);
                            // pictureCopy_TvPrograms strips carriage returns only from its own
                            // copy of the name, so they are stripped here as well before the name
                            // is stored as remark.
                            if (showPic.EndsWith("\r")) showPic = showPic.Replace("\r", "");
                            int showID = 0;
                            string sqlTvShowName = "insert into tvshowName{0}(listName,zid,pic,remark) values(?,?,?,?)";
                            string strTvShowName = string.Format(sqlTvShowName, roomID);
                            // showID is the new program's id; its action rows below point back to
                            // it through tvid.
                            showID = clsDataConnect.getIdentity(strTvShowName, "tvshowName" + roomID, showName, showZid, showPicID, showPic);
                            string getTvShowObject = getAppointedStringValue(containText, "#deviceTVshowObject*" + showKey, "#Enddevice");
                            getTvShowObject = getTvShowObject.Trim();
                            if (getTvShowObject != null && getTvShowObject != "\n" && getTvShowObject != "")
                            {
                                string[] tvShowObjectArr = getTvShowObject.Split('\n');
                                foreach (string showObjRow in tvShowObjectArr)
                                {
                                    string[] showObjArr = showObjRow.Split(',');
                                    string showSubNet = "0";
                                    string showDevid = "0";
                                    string showdType = "0";
                                    string showObject1 = "0";
                                    string showObject2 = "0";
                                    string showDelay = "0";
                                    if (showObjArr != null && showObjArr.Length > 0) showSubNet = showObjArr[0].Replace("\r", "");
                                    if (showObjArr != null && showObjArr.Length > 1) showDevid = showObjArr[1].Replace("\r", "");
                                    if (showObjArr != null && showObjArr.Length > 2) showdType = showObjArr[2].Replace("\r", "");
                                    if (showObjArr != null && showObjArr.Length > 3) showObject1 = showObjArr[3].Replace("\r", "");
                                    if (showObjArr != null && showObjArr.Length > 4) showObject2 = showObjArr[4].Replace("\r", "");
                                    // The delay comes from field 5, but when eight or more fields
                                    // are present field 7 replaces it. For example,
                                    // "1,2,3,4,5,100,x,250" stores delay 250, while a six-field
                                    // row stores 100.
                                    if (showObjArr != null && showObjArr.Length > 5) showDelay = showObjArr[5].Replace("\r", "");
                                    if (showObjArr != null && showObjArr.Length > 7) showDelay = showObjArr[7].Replace("\r", "");
                                    string sqlTvShowData = "insert into tvshowdata{0}(SubNet,Devid,dtype,object1,object2,tvid,remark,delay_time) values(?,?,?,?,?,?,?,?)";
                                    string strTvShowData = string.Format(sqlTvShowData, roomID);
                                    clsDataConnect.ExceSql(strTvShowData, showSubNet, showDevid, showdType, showObject1, showObject2, showID, "", showDelay);
                                }
                            }
                        }
                    }
                    //电视频道分类
                    string getTvChannleString = getAppointedStringValue(containText, "#deviceTVshowChannle*TVCategory", "#Enddevice");
                    // Category rows are (field 0, not read),name,key. Each gets a TVshowChannle
                    // row with sequence c + 1 in file order, and its
                    // "#deviceTVshowChannleProAss*key" section then lists the programs in that
                    // category.
                    getTvChannleString = getTvChannleString.Trim();
                    if (getTvChannleString != null && getTvChannleString != "\n" && getTvChannleString != "")
                    {
                        string[] tvChannleArr = getTvChannleString.Split('\n');
                        for (int c = 0; c < tvChannleArr.Length; c++)
                        {
                            string[] channleRowArr = tvChannleArr[c].Split(',');
                            int channleID = 0;
                            string channleName = "";
                            string channleKey = "0";
                            // A row with fewer than three fields keeps key "0", which then looks
                            // up the heading "#deviceTVshowChannleProAss*0".
                            if (channleRowArr != null && channleRowArr.Length > 1) channleName = channleRowArr[1].Replace("\r", "");
                            if (channleRowArr != null && channleRowArr.Length > 2) channleKey = channleRowArr[2].Replace("\r", "");
                            string sqlChannle = string.Format("insert into TVshowChannle{0}(tvChannleName,tvChnanleSeq) values(?,?)", roomID);
                            // channleID is the new category's id and is written into each program
                            // link below.
                            channleID = clsDataConnect.getIdentity(sqlChannle, "TVshowChannle" + roomID, channleName, c + 1);
                            string getChannleProAss = getAppointedStringValue(containText, "#deviceTVshowChannleProAss*" + channleKey, "#Enddevice");
                            getChannleProAss = getChannleProAss.Trim();
                            if (getChannleProAss != null && getChannleProAss != "\n" && getChannleProAss != "")
                            {
                                string[] proAssArr = getChannleProAss.Split('\n');
                                for (int pa = 0; pa < proAssArr.Length; pa++)
                                {
                                    string[] proAssRowArr = proAssArr[pa].Split(',');
                                    string proName = "";
                                    int proID = 0;
                                    if (proAssRowArr != null && proAssRowArr.Length > 1) proName = proAssRowArr[1].Replace("\r", "");
                                    // Programs are matched by name in this zone's tvshowName
                                    // table, so the program rows must already be inserted, as they
                                    // are above. An unknown name yields program id 0.
                                    proID = getProgramIDwithName(proName, roomID);
                                    // All three numbers are ints, so they are placed directly into
                                    // the text. pa + 1 keeps the order of programs within the
                                    // category.
                                    string sqlProAss = "insert into TVshowChannleProAss{0}(tvprogramID,tvchannleID,tvchannleProSeq) values({1},{2},{3})";
                                    string strProAss = string.Format(sqlProAss, roomID, proID, channleID, pa + 1);
                                    clsDataConnect.ExceSql(strProAss);
                                }
                            }
                        }
                    }
                    //卫星电视
                    string drop_tvSatellite = string.Format("create table tvSatellite{0}(id AutoIncrement not null primary key,tvName string,choose int not null default 1,remarks string)", roomID);
                    // The satellite tables follow the same name-row and action-row pattern as the
                    // program tables.
                    clsDataConnect.ExceSql(drop_tvSatellite);
                    string drop_tvSatellitedata = string.Format("create table tvSatellitedata{0}(ID AutoIncrement not null primary key,SubNet int not null default 0, Devid int not null default 0,dtype int not null default 0,object1 int not null default 0,object2 int not null default 0,tvid int not null default 0,remark memo,delay_time int not null default 0)", roomID);
                    clsDataConnect.ExceSql(drop_tvSatellitedata);
                    // Satellite rows are key,name,choose, with choose defaulting to "1". The name
                    // goes through getTvSatellite_tvName, so "ON" becomes "On" while "on" is kept
                    // as it is.
                    string getTvSatelliteString = getAppointedStringValue(containText, "#deviceWXTV*卫星电视", "#Enddevice");
                    getTvSatelliteString = getTvSatelliteString.Trim();
                    if (getTvSatelliteString != null && getTvSatelliteString != "\n" && getTvSatelliteString != "")
                    {
                        string[] satelliteArr = getTvSatelliteString.Split('\n');
                        foreach (string satelliteRow in satelliteArr)
                        {
                            string[] satelliteRowArr = satelliteRow.Split(',');
                            string satKey = "";
                            string satName = "";
                            string satChoose = "1";
                            int satID = 0;
                            if (satelliteRowArr != null && satelliteRowArr.Length > 0) satKey = satelliteRowArr[0].Replace("\r", "");
                            if (satelliteRowArr != null && satelliteRowArr.Length > 1) satName = satelliteRowArr[1].Replace("\r", "");
                            if (satelliteRowArr != null && satelliteRowArr.Length > 2) satChoose = satelliteRowArr[2].Replace("\r", "");
                            satName = getTvSatellite_tvName(satName);
                            string sqlSatellite = "insert into tvSatellite{0}(tvName,choose,remarks) values(?,?,?)";
                            string strSatellite = string.Format(sqlSatellite, roomID);
                            // satID is the new satellite row's id and links the action rows read
                            // from "#deviceWeiXingTVObject*key".
                            satID = clsDataConnect.getIdentity(strSatellite, "tvSatellite" + roomID, satName, satChoose, "");
                            string getSatelliteObject = getAppointedStringValue(containText, "#deviceWeiXingTVObject*" + satKey, "#Enddevice");
                            getSatelliteObject = getSatelliteObject.Trim();
                            if (getSatelliteObject != null && getSatelliteObject != "\n" && getSatelliteObject != "")
                            {
                                string[] satelliteObjectArr = getSatelliteObject.Split('\n');
                                foreach (string satObjRow in satelliteObjectArr)
                                {
                                    string[] satObjArr = satObjRow.Split(',');
                                    string satSubNet = "0";
                                    string satDevid = "0";
                                    string satdType = "0";
                                    string satObject1 = "0";
                                    string satObject2 = "0";
                                    string satDelay = "0";
                                    if (satObjArr != null && satObjArr.Length > 0) satSubNet = satObjArr[0].Replace("\r", "");
                                    if (satObjArr != null && satObjArr.Length > 1) satDevid = satObjArr[1].Replace("\r", "");
                                    if (satObjArr != null && satObjArr.Length > 2) satdType = satObjArr[2].Replace("\r", "");
                                    if (satObjArr != null && satObjArr.Length > 3) satObject1 = satObjArr[3].Replace("\r", "");
                                    if (satObjArr != null && satObjArr.Length > 4) satObject2 = satObjArr[4].Replace("\r", "");
                                    if (satObjArr != null && satObjArr.Length > 5) satDelay = satObjArr[5].Replace("\r", "");
                                    // Same delay rule as the program actions: field 7, when
                                    // present, overrides field 5.
                                    if (satObjArr != null && satObjArr.Length > 7) satDelay = satObjArr[7].Replace("\r", "");
                                    string sqlSatelliteData = "insert into tvSatellitedata{0}(SubNet,Devid,dtype,object1,object2,tvid,remark,delay_time) values(?,?,?,?,?,?,?,?)";
                                    string strSatelliteData = string.Format(sqlSatelliteData, roomID);
                                    clsDataConnect.ExceSql(strSatelliteData, satSubNet, satDevid, satdType, satObject1, satObject2, satID, "", satDelay);
                                }
                            }
                        }
                    }
                    break;

                // Lights: light rows for individual channels, plus light modes (lightName) with
                // their action rows (lightData).
                case "2":
                    string drop = string.Format("create table light{0}(ID AutoIncrement not null primary key,SubNet int not null default 0, Devid int not null default 0,channelNo int not null default 1,lightness int not null default 0,lightNow int not null default 0,starttime int not null default 0,endtime int not null default 0,types int not null default 0,lightName memo)", roomID);
                    clsDataConnect.ExceSql(drop);
                    string createLightMode = string.Format("create table lightName{0}(ID AutoIncrement not null primary key,listName string, zid int not null default 0,pic int not null default 0,remark string)", roomID);
                    clsDataConnect.ExceSql(createLightMode);
                    string createLightObj = string.Format("create table lightData{0}(ID AutoIncrement not null primary key,SubNet int not null default 0, Devid int not null default 0,dtype int not null default 0,object1 int not null default 0,object2 int not null default 0,sceneid int not null default 0,remark memo)", roomID);
                    clsDataConnect.ExceSql(createLightObj);
                    // Channel rows are subnet(0), device(1), field 2 (not read), channel(3),
                    // brightness(4), start(5), end(6), types(7) and name(8). Example:
                    // "1,20,x,3,80" stores channel 3 at brightness 80, with the remaining columns
                    // 0 or empty.
                    string getLightMode = getAppointedStringValue(containText, "#deviceLamp*" + deviceName, "#Enddevice");
                    getLightMode = getLightMode.Trim();
                    if (getLightMode != null && getLightMode != "\n" && getLightMode != "")
                    {
                        string[] lightNo_Arr = getLightMode.Split('\n');
                        foreach (string lightNo in lightNo_Arr)
                        {
                            string[] arr = lightNo.Split(',');
                            string lightSubNet = "0";
                            string lightDevid = "0";
                            string lightChanelNo = "0";
                            string lightness = "0";
                            // lightNow is never read from the file, so it is always written as
                            // "0".
                            string lightNow = "0";
                            string starttime = "0";
                            string endtime = "0";
                            string types = "0";
                            string lightName = "";
                            if (arr != null && arr.Length > 0) lightSubNet = arr[0].Replace("\r", "");
                            if (arr != null && arr.Length > 1) lightDevid = arr[1].Replace("\r", "");
                            if (arr != null && arr.Length > 3) lightChanelNo = arr[3].Replace("\r", "");
                            if (arr != null && arr.Length > 4) lightness = arr[4].Replace("\r", "");
                            if (arr != null && arr.Length > 5) starttime = arr[5].Replace("\r", "");
                            if (arr != null && arr.Length > 6) endtime = arr[6].Replace("\r", "");
                            if (arr != null && arr.Length > 7) types = arr[7].Replace("\r", "");
                            if (arr != null && arr.Length > 8) lightName = arr[8].Replace("\r", "");
                            string strlightM = "insert into light{0}(SubNet,Devid,channelNo,lightness,lightNow,starttime,endtime,types,lightName) values(?,?,?,?,?,?,?,?,?)";
                            string sql = string.Format(strlightM, roomID);
                            clsDataConnect.ExceSql(sql, lightSubNet, lightDevid, lightChanelNo, lightness, lightNow, starttime, endtime, types, lightName);
                        }
                    }
                    // Mode rows are key,name,picture under a fixed heading, and the picture text
                    // is stored as given, without copying any file. Each key then selects its
                    // "#deviceLightObject*key" action rows, which are linked by sceneid.
                    string getLightScreen = getAppointedStringValue(containText, "#deviceLightScreen*灯光模式", "#Enddevice");
                    getLightScreen = getLightScreen.Trim();
                    if (getLightScreen != null && getLightScreen != "\n" && getLightScreen != "")
                    {
                        string[] lightScreenListRowArr = getLightScreen.Split('\n');
                        foreach (string lsNo in lightScreenListRowArr)
                        {
                            string[] screenArr = lsNo.Split(',');
                            string sceneID = "";
                            string sceneName = "";
                            string pic = "0";
                            int sceneID_1 = 0;
                            if (screenArr != null && screenArr.Length > 0) sceneID = screenArr[0].Replace("\r", "");
                            if (screenArr != null && screenArr.Length > 1) sceneName = screenArr[1].Replace("\r", "");
                            if (screenArr != null && screenArr.Length > 2) pic = screenArr[2].Replace("\r", "");
                            string sqlsceneName = string.Format("insert into lightName{0}(listName,pic) values(?,?)", roomID);
                            // sceneID_1 is the new mode's id and becomes sceneid for each of its
                            // actions.
                            sceneID_1 = clsDataConnect.getIdentity(sqlsceneName, "lightName" + roomID, sceneName, pic);
                            string getLightObject = getAppointedStringValue(containText, "#deviceLightObject*" + sceneID, "#Enddevice");
                            getLightObject = getLightObject.Trim();
                            if (getLightObject != null && getLightObject != "\n" && getLightObject != "")
                            {
                                string[] getLightObjectArray = getLightObject.Split('\n');
                                foreach (string text in getLightObjectArray)
                                {
                                    string[] textArray = text.Split(',');
                                    string objSubNet = "0";
                                    string objDevid = "0";
                                    string objdType = "0";
                                    string objObject1 = "0";
                                    string objObject2 = "0";
                                    if (textArray != null && textArray.Length > 0) objSubNet = textArray[0].Replace("\r", "");
                                    if (textArray != null && textArray.Length > 1) objDevid = textArray[1].Replace("\r", "");
                                    if (textArray != null && textArray.Length > 2) objdType = textArray[2].Replace("\r", "");
                                    if (textArray != null && textArray.Length > 3) objObject1 = textArray[3].Replace("\r", "");
                                    if (textArray != null && textArray.Length > 4) objObject2 = textArray[4].Replace("\r", "");
                                    // Action rows store subnet, device, type, object1 and object2,
                                    // with "0" for any absent field.
                                    string sqlLigthScreenObj = "insert into lightData{0}(SubNet,Devid,dtype,object1,object2,sceneid) values(?,?,?,?,?,?)";
                                    string getLigthScreenObj = string.Format(sqlLigthScreenObj, roomID);
                                    clsDataConnect.ExceSql(getLigthScreenObj, objSubNet, objDevid, objdType, objObject1, objObject2, sceneID_1);
                                }
                            }
                        }
                    }
                    break;
                // Air conditioning: rows of "#deviceAir*name" are key,display name,type. Type "1",
                // the default, writes one airName row per row of its object section. Types "2" and
                // "3" write one airName row and then control, device and mode rows linked to it.
                // Any other type writes nothing.
                case "3":    //air

                    // All four tables are created up front, so they exist even when no air section
                    // is found.
                    string drop_airName = string.Format("create table airName{0}(id AutoIncrement not null primary key,airName string,snet int not null default 0,sdevid int not null default 0,airtype int not null default 0,tempType int not null default 0,remarks string)", roomID);
                    clsDataConnect.ExceSql(drop_airName);
                    string drop_air = string.Format("create table air{0}(id AutoIncrement not null primary key,ctrlName string,airType string,ctrlShow int not null default 1,airid int not null default 0,lowTemp int not null default 0,hightTemp int not null default 30,tempType int not null default 0,remarks string)", roomID);
                    clsDataConnect.ExceSql(drop_air);
                    string drop_airobj = string.Format("create table airobj{0}(id AutoIncrement not null primary key,name string,snet int not null default 0,devid int not null default 0,stype int not null default 0,obj1 int not null default 0,obj2 int not null default 0,remarks string,ctrlID int not null default 0,airID int not null default 0,useWind int not null default 0)", roomID);
                    clsDataConnect.ExceSql(drop_airobj);
                    string drop_airMode = string.Format("create table airmode{0}(id AutoIncrement not null primary key,modeName string,airmodeid int not null default 0,airid int not null default 0,remarks string)", roomID);
                    clsDataConnect.ExceSql(drop_airMode);
                    string getAirString = getAppointedStringValue(containText, "#deviceAir*" + deviceName, "#Enddevice");
                    getAirString = getAirString.Trim();
                    if (getAirString != null && getAirString != "\n" && getAirString != "")
                    {
                        string[] airArr = getAirString.Split('\n');
                        foreach (string air in airArr)
                        {
                            string[] arr = air.Split(',');
                            string airName = "";
                            string tempTName = "";
                            string typeAC = "1";
                            int lastDBID = 0;
                            if (arr != null && arr.Length > 0) airName = arr[0].Replace("\r", "");
                            if (arr != null && arr.Length > 1) tempTName = arr[1].Replace("\r", "");
                            if (arr != null && arr.Length > 2) typeAC = arr[2].Replace("\r", "");
                            // Type 1: each object row yields an airName row named with the display
                            // name, with field 1 as snet and field 2 as sdevid; field 0 is not
                            // read.
                            if (typeAC == "1")
                            {
                                string getObjAc = getAppointedStringValue(containText, "#deviceObjectAir*" + airName, "#Enddevice");
                                getObjAc = getObjAc.Trim();
                                if (getObjAc != null && getObjAc != "\n" && getObjAc != "")
                                {
                                    string[] acArr = getObjAc.Split('\n');
                                    foreach (string objAc in acArr)
                                    {
                                        string[] arrAc = objAc.Split(',');
                                        string tFlagStr = "0";
                                        string tempBit = "0";
                                        if (arrAc != null && arrAc.Length > 1) tFlagStr = arrAc[1].Replace("\r", "");
                                        if (arrAc != null && arrAc.Length > 2) tempBit = arrAc[2].Replace("\r", "");
                                        string airNameAss = "insert into airName{0}(airName,snet,sdevid,airtype) values(?,?,?,?)";
                                        string airNameA = string.Format(airNameAss, roomID);
                                        clsDataConnect.ExceSql(airNameA, tempTName, tFlagStr, tempBit, typeAC);
                                    }
                                }
                            }
                            // Types 2 and 3: a single airName row with snet and sdevid 0. lastDBID
                            // is its id and links every control, device and mode row below.
                            if (typeAC == "2" || typeAC == "3")
                            {
                                string airNameAss = "insert into airName{0}(airName,snet,sdevid,airtype) values(?,?,?,?)";
                                string airNameA = string.Format(airNameAss, roomID);
                                lastDBID = clsDataConnect.getIdentity(airNameA, "airName" + roomID, tempTName, 0, 0, typeAC);
                                string getObjAc = getAppointedStringValue(containText, "#deviceObjectAir*" + airName, "#Enddevice");
                                getObjAc = getObjAc.Trim();
                                if (getObjAc != null && getObjAc != "\n" && getObjAc != "")
                                {
                                    string[] acArr = getObjAc.Split('\n');
                                    foreach (string objAc in acArr)
                                    {
                                        // Control rows are name code(0), label(1), show state(2,
                                        // default "1"), low(3), high(4) and temperature type(5).
                                        // By placeholder position, field 1 goes to the ctrlName
                                        // column and field 2 to ctrlShow.
                                        string[] arrAc = objAc.Split(',');
                                        string nameC = "";
                                        string ctrlShow = "";
                                        string showControlState = "1";
                                        string lowTem = "0";
                                        string highTem = "30";
                                        string tempType = "0";
                                        int ctrlID = 0;
                                        if (arrAc != null && arrAc.Length > 0) nameC = arrAc[0].Replace("\r", "");
                                        if (arrAc != null && arrAc.Length > 1) ctrlShow = arrAc[1].Replace("\r", "");
                                        if (arrAc != null && arrAc.Length > 2) showControlState = arrAc[2].Replace("\r", "");
                                        if (arrAc != null && arrAc.Length > 3) lowTem = arrAc[3].Replace("\r", "");
                                        if (arrAc != null && arrAc.Length > 4) highTem = arrAc[4].Replace("\r", "");
                                        if (arrAc != null && arrAc.Length > 5) tempType = arrAc[5].Replace("\r", "");
                                        // A high limit of "0" is replaced by "30", the same value
                                        // the column uses as its default; when the field is absent
                                        // it is already "30".
                                        if (highTem == "0") highTem = "30";
                                        string airAss = "insert into air{0}(ctrlName,ctrlShow,airid,lowTemp,hightTemp,tempType) values(?,?,?,?,?,?)";
                                        string airStr = string.Format(airAss, roomID);
                                        // ctrlID is the new control's id. It becomes ctrlID in the
                                        // device rows and airmodeid in the mode rows.
                                        ctrlID = clsDataConnect.getIdentity(airStr, "air" + roomID, ctrlShow, showControlState, lastDBID, lowTem, highTem, tempType);
                                        // Device and wind sections are keyed by the air key and
                                        // the control's name code joined with '-'. Key "A1" with
                                        // code "3" reads "#deviceObjectAirDvice*A1-3".
                                        string getObjAirDvice = getAppointedStringValue(containText, "#deviceObjectAirDvice*" + airName + "-" + nameC, "#Enddevice");
                                        getObjAirDvice = getObjAirDvice.Trim();
                                        if (getObjAirDvice != null && getObjAirDvice != "\n" && getObjAirDvice != "")
                                        {
                                            string[] getObjAirDviceArr = getObjAirDvice.Split('\n');
                                            foreach (string airText in getObjAirDviceArr)
                                            {
                                                // Each device row is
                                                // "label|subnet,device,type,object1,object2,remark,useWind".
                                                // A row without '|' leaves subText empty, so subnet
                                                // is stored as an empty string and the other fields
                                                // keep their defaults.
                                                string[] airTextArr = airText.Split('|');
                                                string deviceName_00 = "N/A"; //Dvice
                                                string ss00 = "0";
                                                string dd00 = "0";
                                                string tt00 = "0";
                                                string ob1_00 = "0";
                                                string ob2_00 = "0";
                                                string remark00 = "N/A";
                                                string useWind = "0";
                                                string subText = "";
                                                if (airTextArr != null && airTextArr.Length > 0) deviceName_00 = airTextArr[0].Replace("\r", "");
                                                if (airTextArr != null && airTextArr.Length > 1) subText = airTextArr[1].Replace("\r", "");
                                                string[] deviceArrAir = subText.Split(',');
                                                if (deviceArrAir != null && deviceArrAir.Length > 0) ss00 = deviceArrAir[0].Replace("\r", "");
                                                if (deviceArrAir != null && deviceArrAir.Length > 1) dd00 = deviceArrAir[1].Replace("\r", "");
                                                if (deviceArrAir != null && deviceArrAir.Length > 2) tt00 = deviceArrAir[2].Replace("\r", "");
                                                if (deviceArrAir != null && deviceArrAir.Length > 3) ob1_00 = deviceArrAir[3].Replace("\r", "");
                                                if (deviceArrAir != null && deviceArrAir.Length > 4) ob2_00 = deviceArrAir[4].Replace("\r", "");
                                                if (deviceArrAir != null && deviceArrAir.Length > 5) remark00 = deviceArrAir[5].Replace("\r", "");
                                                if (deviceArrAir != null && deviceArrAir.Length > 6) useWind = deviceArrAir[6].Replace("\r", "");

                                                // Only for control code "3": a device row with
                                                // useWind "1" also adds an airmode row. Its name is
                                                // the row's remark translated by getAirWindString;
                                                // for example, "High-wind" is stored as its Chinese
                                                // label.
                                                if (nameC == "3")
                                                {
                                                    string remarks0 = getAirWindString(remark00);
                                                    if (useWind == "1")
                                                    {
                                                        string sqlModeAir = "insert into airmode{0}(modeName,airmodeid,airid) values(?,?,?)";
                                                        string strModeAir = string.Format(sqlModeAir, roomID);
                                                        clsDataConnect.ExceSql(strModeAir, remarks0, ctrlID, lastDBID);
                                                    }
                                                }
                                                // Every device row is stored, whatever its control
                                                // code, with both the control id and the air id.
                                                string airObjAss = "insert into airobj{0}(name,snet,devid,stype,obj1,obj2,remarks,ctrlID,airID,useWind) values(?,?,?,?,?,?,?,?,?,?)";
                                                string airObjStr = string.Format(airObjAss, roomID);
                                                clsDataConnect.ExceSql(airObjStr, deviceName_00, ss00, dd00, tt00, ob1_00, ob2_00, remark00, ctrlID, lastDBID, useWind);
                                            }
                                        }
                                        // Wind-mode rows are (field 0, not read),name,flag. Only
                                        // rows with flag "1" add an airmode row, named with the
                                        // translated name and with airmodeid set to the control
                                        // id.
                                        string getObjAirWindMode = getAppointedStringValue(containText, "#deviceAirWindMode*" + airName + "-" + nameC, "#Enddevice");
                                        getObjAirWindMode = getObjAirWindMode.Trim();
                                        if (getObjAirWindMode != null && getObjAirWindMode != "\n" && getObjAirWindMode != "")
                                        {
                                            string[] getObjAirWindModeArr = getObjAirWindMode.Split('\n');
                                            foreach (string windRowStr in getObjAirWindModeArr)
                                            {
                                                string[] windRowArr = windRowStr.Split(',');
                                                string nameWind = "";
                                                string windFlag = "0";
                                                if (windRowArr != null && windRowArr.Length > 1) nameWind = windRowArr[1].Replace("\r", "");
                                                if (windRowArr != null && windRowArr.Length > 2) windFlag = windRowArr[2].Replace("\r", "");
                                                string remarks = getAirWindString(nameWind);
                                                if (windFlag == "1")
                                                {
                                                    string sqlModeAir = "insert into airmode{0}(modeName,airmodeid,airid) values(?,?,?)";
                                                    string strModeAir = string.Format(sqlModeAir, roomID);
                                                    clsDataConnect.ExceSql(strModeAir, remarks, ctrlID, lastDBID);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    break;
                // Scenes: each row of "#deviceScreen*name" is key,name,picture,A,B,D. It becomes a
                // zonescene row, and its key selects three action lists, "#deviceObject*",
                // "#deviceObjectOFF*" and "#deviceObjectUP*", which are written to zscene,
                // zsceneOFF and zsceneUP with the scene's id.
                case "4":    //场景
                    string dropZone_scene = string.Format("create table zonescene{0}(ID AutoIncrement not null primary key,listName string, zid int not null default 0,pic string,remark string,linkType int not null default 0,wechatID int not null default 0,OrderNum int not null default 0,Enable int not null default 0)", roomID);
                    clsDataConnect.ExceSql(dropZone_scene);
                    string drop_zscene = string.Format("create table zscene{0}(ID AutoIncrement not null primary key,SubNet int not null default 0, Devid int not null default 0,dtype string not null default 0,object1 int not null default 0,object2 int not null default 0,sceneid int not null default 0,remark memo)", roomID);
                    clsDataConnect.ExceSql(drop_zscene);
                    string drop_zsceneOFF = string.Format("create table zsceneOFF{0}(ID AutoIncrement not null primary key,SubNet int not null default 0, Devid int not null default 0,dtype string not null default 0,object1 int not null default 0,object2 int not null default 0,sceneid int not null default 0,remark memo)", roomID);
                    clsDataConnect.ExceSql(drop_zsceneOFF);
                    string drop_zsceneUP = string.Format("create table zsceneUP{0}(ID AutoIncrement not null primary key,SubNet int not null default 0, Devid int not null default 0,dtype string not null default 0,object1 int not null default 0,object2 int not null default 0,sceneid int not null default 0,remark memo)", roomID);
                    clsDataConnect.ExceSql(drop_zsceneUP);
                    // This table receives the scene name and field 5 for every scene whose field 5
                    // is not "0".
                    string createWeChat_ID = string.Format("create table Wechat{0}(ID AutoIncrement not null primary key,sceneName string,wechatID string )", roomID);
                    clsDataConnect.ExceSql(createWeChat_ID);
                    string getSceneString = getAppointedStringValue(containText, "#deviceScreen*" + deviceName, "#Enddevice");
                    getSceneString = getSceneString.Trim();
                    if (getSceneString != null && getSceneString != "\n" && getSceneString != "")
                    {
                        string[] sceneArr = getSceneString.Split('\n');
                        foreach (string scene in sceneArr)
                        {
                            // Absent fields leave the key, name and picture empty and the three
                            // trailing flags at "0".
                            string[] arr = scene.Split(',');
                            string sceneID = "";
                            string scenename = "";
                            string pic = "";
                            string Numbers_A = "0";//iphone
                            string Numbers_B = "0";//ipad
                            string weichat_D = "0";//weichat
                            int sceneIdentity = 0;

                            if (arr != null && arr.Length > 0) sceneID = arr[0].Replace("\r", "");
                            if (arr != null && arr.Length > 1) scenename = arr[1].Replace("\r", "");
                            if (arr != null && arr.Length > 2) pic = arr[2].Replace("\r", "");
                            if (arr != null && arr.Length > 3) Numbers_A = arr[3].Replace("\r", "");
                            if (arr != null && arr.Length > 4) Numbers_B = arr[4].Replace("\r", "");
                            if (arr != null && arr.Length > 5) weichat_D = arr[5].Replace("\r", "");

                            int DpicID = 0;
                            // pictureCopy_Scene copies <pic>.png from DownZone into Scene_images
                            // and records it. The insert below stores the picture name in pic and
                            // the name plus ".png" in remark.
                            pictureCopy_Scene(pic, out DpicID);
                            string DpicPath = pic + ".png";
                            // The columns are filled by position: listName = name, zid = field 3,
                            // pic = picture name, remark = picture file name, linkType = field 4,
                            // and the last column = field 5.
                            string sqlZSence = "insert into zonescene{0}(listName,zid,pic,remark,linkType,wechatID) values(?,?,?,?,?,?)";
                            string sceZ = string.Format(sqlZSence, roomID);
                            sceneIdentity = clsDataConnect.getIdentity(sceZ, "zonescene" + roomID, scenename, Numbers_A, pic, DpicPath, Numbers_B, weichat_D);
                            // A field 5 of "0", which is also its default, means the scene gets no
                            // row in the side table.
                            if (weichat_D != "0")
                            {
                                string sqlWeiChat = string.Format("insert into Wechat{0}(sceneName,wechatID) values(?,?)", roomID);
                                clsDataConnect.ExceSql(sqlWeiChat, scenename, weichat_D);
                            }
                            // Action rows are subnet,device,type,object1,object2. Only these first
                            // five fields are stored, each linked by the scene's id.
                            string getOBJ = getAppointedStringValue(containText, "#deviceObject*" + sceneID, "#Enddevice");
                            getOBJ = getOBJ.Trim();
                            if (getOBJ != null && getOBJ != "\n" && getOBJ != "")
                            {
                                string[] sceneObjArr = getOBJ.Split('\n');
                                foreach (string objText in sceneObjArr)
                                {
                                    string[] objArr = objText.Split(',');
                                    string objSubNet = "0";
                                    string objDevid = "0";
                                    string objdType = "0";
                                    string objObject1 = "0";
                                    string objObject2 = "0";
                                    string objObject3 = "0";
                                    string objObject4 = "0";
                                    if (objArr != null && objArr.Length > 0) objSubNet = objArr[0].Replace("\r", "");
                                    if (objArr != null && objArr.Length > 1) objDevid = objArr[1].Replace("\r", "");
                                    if (objArr != null && objArr.Length > 2) objdType = objArr[2].Replace("\r", "");
                                    if (objArr != null && objArr.Length > 3) objObject1 = objArr[3].Replace("\r", "");
                                    if (objArr != null && objArr.Length > 4) objObject2 = objArr[4].Replace("\r", "");
                                    if (objArr != null && objArr.Length > 5) objObject3 = objArr[5].Replace("\r", "");
                                    if (objArr != null && objArr.Length > 6) objObject4 = objArr[6].Replace("\r", "");

                                    string sqlIOs_Data = "insert into zscene{0}(SubNet,Devid,dtype,object1,object2,sceneid) values(?,?,?,?,?,?)";
                                    string strIOs_Data = string.Format(sqlIOs_Data, roomID);
                                    clsDataConnect.ExceSql(strIOs_Data, objSubNet, objDevid, objdType, objObject1, objObject2, sceneIdentity);
                                }
                            }
                            // Off actions use the same row format and go to zsceneOFF, under the
                            // same scene id.
                            string getOBJOFF = getAppointedStringValue(containText, "#deviceObjectOFF*" + sceneID, "#Enddevice");
                            getOBJOFF = getOBJOFF.Trim();
                            if (getOBJOFF != null && getOBJOFF != "\n" && getOBJOFF != "")
                            {
                                string[] sceneObjArr = getOBJOFF.Split('\n');
                                foreach (string objText in sceneObjArr)
                                {
                                    string[] objArr = objText.Split(',');
                                    string objSubNet = "0";
                                    string objDevid = "0";
                                    string objdType = "0";
                                    string objObject1 = "0";
                                    string objObject2 = "0";
                                    string objObject3 = "0";
                                    string objObject4 = "0";
                                    if (objArr != null && objArr.Length > 0) objSubNet = objArr[0].Replace("\r", "");
                                    if (objArr != null && objArr.Length > 1) objDevid = objArr[1].Replace("\r", "");
                                    if (objArr != null && objArr.Length > 2) objdType = objArr[2].Replace("\r", "");
                                    if (objArr != null && objArr.Length > 3) objObject1 = objArr[3].Replace("\r", "");
                                    if (objArr != null && objArr.Length > 4) objObject2 = objArr[4].Replace("\r", "");
                                    if (objArr != null && objArr.Length > 5) objObject3 = objArr[5].Replace("\r", "");
                                    if (objArr != null && objArr.Length > 6) objObject4 = objArr[6].Replace("\r", "");

                                    string sqlIOs_Data = "insert into zsceneOFF{0}(SubNet,Devid,dtype,object1,object2,sceneid) values(?,?,?,?,?,?)";
                                    string strIOs_Data = string.Format(sqlIOs_Data, roomID);
                                    clsDataConnect.ExceSql(strIOs_Data, objSubNet, objDevid, objdType, objObject1, objObject2, sceneIdentity);
                                }
                            }
                            // The third list goes to zsceneUP. All three lists are optional, and a
                            // list that is absent simply writes nothing.
                            string getOBJUP = getAppointedStringValue(containText, "#deviceObjectUP*" + sceneID, "#Enddevice");
                            getOBJUP = getOBJUP.Trim();
                            if (getOBJUP != null && getOBJUP != "\n" && getOBJUP != "")
                            {
                                string[] sceneObjArr = getOBJUP.Split('\n');
                                foreach (string objText in sceneObjArr)
                                {
                                    string[] objArr = objText.Split(',');
                                    string objSubNet = "0";
                                    string objDevid = "0";
                                    string objdType = "0";
                                    string objObject1 = "0";
                                    string objObject2 = "0";
                                    string objObject3 = "0";
                                    string objObject4 = "0";
                                    if (objArr != null && objArr.Length > 0) objSubNet = objArr[0].Replace("\r", "");
                                    if (objArr != null && objArr.Length > 1) objDevid = objArr[1].Replace("\r", "");
                                    if (objArr != null && objArr.Length > 2) objdType = objArr[2].Replace("\r", "");
                                    if (objArr != null && objArr.Length > 3) objObject1 = objArr[3].Replace("\r", "");
                                    if (objArr != null && objArr.Length > 4) objObject2 = objArr[4].Replace("\r", "");
                                    if (objArr != null && objArr.Length > 5) objObject3 = objArr[5].Replace("\r", "");
                                    if (objArr != null && objArr.Length > 6) objObject4 = objArr[6].Replace("\r", "");

                                    string sqlIOs_Data = "insert into zsceneUP{0}(SubNet,Devid,dtype,object1,object2,sceneid) values(?,?,?,?,?,?)";
                                    string strIOs_Data = string.Format(sqlIOs_Data, roomID);
                                    clsDataConnect.ExceSql(strIOs_Data, objSubNet, objDevid, objdType, objObject1, objObject2, sceneIdentity);
                                }
                            }
                        }
                    }
                    break;
                case "5":    //dvd
                    // DVD: one table per zone holds every button of this device.
                    string drop_dvd = string.Format("create table dvd{0}(id AutoIncrement not null primary key,snet int not null default 0, sdevid int not null default 0,stype int not null default 2,object1 int not null default 0,object2 int not null default 0,cotrltype string,remark string,choose int not null default 0)", roomID);
                    clsDataConnect.ExceSql(drop_dvd);
                    // Rows are name,subnet,device,type,object1,object2. The name is normalised by
                    // getDVD_cotrltype using exact-case keys, so "play" becomes "Play" and "Play"
                    // stays "Play"; the remark then comes from getDVD_remark.
                    string getDVDString = getAppointedStringValue(containText, "#deviceDVD*" + deviceName, "#Enddevice");
                    getDVDString = getDVDString.Trim();
                    if (getDVDString != null && getDVDString != "\n" && getDVDString != "")
                    {
                        string[] dvdArr = getDVDString.Split('\n');
                        foreach (string dvd_rowStr in dvdArr)
                        {
                            string[] dvd_rowStrA = dvd_rowStr.Split(',');
                            string dvd_snet = "0";
                            string dvd_sdevid = "0";
                            string dvd_stype = "0";
                            string dvd_object1 = "0";
                            string dvd_object2 = "0";
                            string dvd_name = "";
                            string dvd_remark = "";
                            if (dvd_rowStrA != null && dvd_rowStrA.Length > 0) dvd_name = dvd_rowStrA[0].Replace("\r", "");
                            if (dvd_rowStrA != null && dvd_rowStrA.Length > 1) dvd_snet = dvd_rowStrA[1].Replace("\r", "");
                            if (dvd_rowStrA != null && dvd_rowStrA.Length > 2) dvd_sdevid = dvd_rowStrA[2].Replace("\r", "");
                            if (dvd_rowStrA != null && dvd_rowStrA.Length > 3) dvd_stype = dvd_rowStrA[3].Replace("\r", "");
                            if (dvd_rowStrA != null && dvd_rowStrA.Length > 4) dvd_object1 = dvd_rowStrA[4].Replace("\r", "");
                            if (dvd_rowStrA != null && dvd_rowStrA.Length > 5) dvd_object2 = dvd_rowStrA[5].Replace("\r", "");
                            dvd_name = getDVD_cotrltype(dvd_name);
                            dvd_remark = getDVD_remark(dvd_name);
                            // Rows whose name is test1, test2 or test3 after normalisation are
                            // skipped; the comparison is case-sensitive.
                            if (dvd_name != "test1" && dvd_name != "test2" && dvd_name != "test3")
                            {
                                string sqlIOs_Data = "insert into dvd{0}(snet,sdevid,stype,object1,object2,cotrltype,remark) values(?,?,?,?,?,?,?)";
                                string strdvd_Data = string.Format(sqlIOs_Data, roomID);
                                clsDataConnect.ExceSql(strdvd_Data, dvd_snet, dvd_sdevid, dvd_stype, dvd_object1, dvd_object2, dvd_name, dvd_remark);
                            }
                        }
                    }
                    break;
                case "6":    //窗帘

                    // Curtains: curName holds one row per curtain, and cur holds its control rows.
                    string drop_curname = string.Format("create table curName{0}(ID AutoIncrement not null primary key,allName string, aid int not null default 0,remark string)", roomID);
                    clsDataConnect.ExceSql(drop_curname);
                    string drop_cur = string.Format("create table cur{0}(id AutoIncrement not null primary key,snet int not null default 0, sdevid int not null default 0,stype int not null default 0,object1 int not null default 0,object2 int not null default 0,curid int not null default 0,ctrlobject int not null default 0,remark memo)", roomID);
                    clsDataConnect.ExceSql(drop_cur);

                    // Rows of "#deviceCurtain*name" are key,name,(field 2, not read),aid, and each
                    // gets one curName row. Its cur rows always end up exactly three, with
                    // ctrlobject 1, 2 and 0 in that order.
                    string getCurString = getAppointedStringValue(containText, "#deviceCurtain*" + deviceName, "#Enddevice");
                    getCurString = getCurString.Trim();
                    if (getCurString != null && getCurString != "\n" && getCurString != "")
                    {
                        string[] curArr = getCurString.Split('\n');
                        foreach (string cur in curArr)
                        {
                            string[] arr = cur.Split(',');
                            string curName = "0";
                            string allName = "";
                            string stype2 = "0";
                            int lastDBCID = 0;
                            if (arr != null && arr.Length > 0) curName = arr[0].Replace("\r", "");
                            if (arr != null && arr.Length > 1) allName = arr[1].Replace("\r", "");
                            if (arr != null && arr.Length > 3) stype2 = arr[3].Replace("\r", "");
                            string cur_0Ass = string.Format("insert into curName{0}(allName,aid) values(?,?)", roomID);
                            lastDBCID = clsDataConnect.getIdentity(cur_0Ass, "curName" + roomID, allName, stype2);
                            // The curtain's key in field 0 selects its object section; a row with
                            // no key searches for "#deviceCurtainObject*0".
                            string getCurObject = getAppointedStringValue(containText, "#deviceCurtainObject*" + curName, "#Enddevice");
                            getCurObject = getCurObject.Trim();
                            if (getCurObject != null && getCurObject != "\n" && getCurObject != "")
                            {
                                string[] objCurArr = getCurObject.Split('\n');
                                for (int i = 0; i < objCurArr.Length; i++)
                                {
                                    if (i < 3)
                                    {
                                        string objText = objCurArr[i];
                                        string[] textArr = objText.Split(',');
                                        string getSNET = "0";
                                        string getSDEVID = "0";
                                        string stype = "3";
                                        string ojb1 = "0";
                                        string ojb2 = "0";
                                        // Fields are (0, not read),subnet,device,type (default
                                        // "3"),object1. The object2 column receives the ctrlobject
                                        // value.
                                        if (textArr != null && textArr.Length > 1) getSNET = textArr[1].Replace("\r", "");
                                        if (textArr != null && textArr.Length > 2) getSDEVID = textArr[2].Replace("\r", "");
                                        if (textArr != null && textArr.Length > 3) stype = textArr[3].Replace("\r", "");
                                        if (textArr != null && textArr.Length > 4) ojb1 = textArr[4].Replace("\r", "");
                                        if (textArr != null && textArr.Length > 5) ojb2 = textArr[5].Replace("\r", "");
                                        int ctrlobject = 0;
                                        if (i == 0) ctrlobject = 1;
                                        if (i == 1) ctrlobject = 2;
                                        if (i == 2) ctrlobject = 0;
                                        string sqlCuro = "insert into cur{0}(snet,sdevid,stype,object1,object2,curid,ctrlobject) values(?,?,?,?,?,?,?)";
                                        string cuurCC = string.Format(sqlCuro, roomID);
                                        clsDataConnect.ExceSql(cuurCC, getSNET, getSDEVID, stype, ojb1, ctrlobject, lastDBCID, ctrlobject);
                                    }
                                }
                                // Padding: a single object line gets two placeholder rows for
                                // ctrlobject 2 and 0, and two lines get one for 0, so every
                                // curtain has all three. Placeholder rows set only stype 3,
                                // object2, curid and ctrlobject; the other columns take their
                                // defaults.
                                if (objCurArr.Length == 1)
                                {
                                    string sqlCuro = "insert into cur{0}(stype,object2,curid,ctrlobject) values({1},{2},{3},{4})";
                                    string cuurCC = string.Format(sqlCuro, roomID, "3", "2", lastDBCID, "2");
                                    clsDataConnect.ExceSql(cuurCC);

                                    string sqlCuro1 = "insert into cur{0}(stype,object2,curid,ctrlobject) values({1},{2},{3},{4})";
                                    string cuurCC1 = string.Format(sqlCuro1, roomID, "3", "0", lastDBCID, "0");
                                    clsDataConnect.ExceSql(cuurCC1);
                                }
                                else if (objCurArr.Length == 2)
                                {
                                    string sqlCuro1 = "insert into cur{0}(stype,object2,curid,ctrlobject) values({1},{2},{3},{4})";
                                    string cuurCC1 = string.Format(sqlCuro1, roomID, "3", "0", lastDBCID, "0");
                                    clsDataConnect.ExceSql(cuurCC1);
                                }

                            }
                            else
                            {
                                // With no object section, all three rows are placeholders, with
                                // ctrlobject 1, 2 and 0.
                                string sqlCuro = "insert into cur{0}(stype,object2,curid,ctrlobject) values({1},{2},{3},{4})";
                                string cuurCC = string.Format(sqlCuro, roomID, "3", "1", lastDBCID, "1");
                                clsDataConnect.ExceSql(cuurCC);

                                string sqlCuro1 = "insert into cur{0}(stype,object2,curid,ctrlobject) values({1},{2},{3},{4})";
                                string cuurCC1 = string.Format(sqlCuro1, roomID, "3", "2", lastDBCID, "2");
                                clsDataConnect.ExceSql(cuurCC1);

                                string sqlCuro2 = "insert into cur{0}(stype,object2,curid,ctrlobject) values({1},{2},{3},{4})";
                                string cuurCC2 = string.Format(sqlCuro2, roomID, "3", "0", lastDBCID, "0");
                                clsDataConnect.ExceSql(cuurCC2);
                            }
                        }
                    }
                    break;
                case "7":    //music
                    // Music: one musicName row per audio zone line.
                    string drop_music = string.Format("create table musicName{0}(id AutoIncrement not null primary key,musicName string,snet int not null default 0,sdevid int not null default 0,zoneid int not null default 1,musictype int not null default 1,sdcard int not null default 1,radio int not null default 1,audio int not null default 1,nas int not null default 1,z_audio int not null default 0)", roomID);
                    clsDataConnect.ExceSql(drop_music);
                    // The fixed heading "#deviceAudio*audio" is tried first. Matching ignores
                    // case, so "#deviceAudio*Audio" also counts, and the device-named heading is
                    // used only when the fixed one yields nothing.
                    string getMusicString = getAppointedStringValue(containText, "#deviceAudio*audio", "#Enddevice");
                    getMusicString = getMusicString.Trim();
                    if (getMusicString == null || getMusicString == "\n" || getMusicString == "")
                        getMusicString = getAppointedStringValue(containText, "#deviceAudio*" + deviceName, "#Enddevice");
                    getMusicString = getMusicString.Trim();
                    if (getMusicString != null && getMusicString != "\n" && getMusicString != "")
                    {
                        string[] musicArr = getMusicString.Split('\n');
                        foreach (string music in musicArr)
                        {
                            string[] arr = music.Split(',');
                            string subNet_music = "0";
                            string deviceID_music = "0";
                            string zoneNO_music = "0";
                            string musicName_music = "";
                            string musicType_music = "0";
                            string is_SD = "0";
                            string is_Radio = "0";
                            string is_Audio = "0";
                            string is_NAS = "0";
                            string is_z_audio = "1";
                            // Rows are subnet,device,zone,name,type,sd,radio,audio,nas,z_audio.
                            // z_audio defaults to "1" and the other flags to "0".
                            if (arr != null && arr.Length > 0) subNet_music = arr[0].Replace("\r", "");
                            if (arr != null && arr.Length > 1) deviceID_music = arr[1].Replace("\r", "");
                            if (arr != null && arr.Length > 2) zoneNO_music = arr[2].Replace("\r", "");
                            if (arr != null && arr.Length > 3) musicName_music = arr[3].Replace("\r", "");
                            if (arr != null && arr.Length > 4) musicType_music = arr[4].Replace("\r", "");
                            if (arr != null && arr.Length > 5) is_SD = arr[5].Replace("\r", "");
                            if (arr != null && arr.Length > 6) is_Radio = arr[6].Replace("\r", "");
                            if (arr != null && arr.Length > 7) is_Audio = arr[7].Replace("\r", "");
                            if (arr != null && arr.Length > 8) is_NAS = arr[8].Replace("\r", "");
                            if (arr != null && arr.Length > 9) is_z_audio = arr[9].Replace("\r", "");
                            string sqlIOs_music = "insert into musicName{0}(musicName,snet,sdevid,zoneid,musictype,sdcard,radio,audio,nas,z_audio) values(?,?,?,?,?,?,?,?,?,?)";
                            string str_Data_music = string.Format(sqlIOs_music, roomID);
                            // Values bind to the column list by position, so the argument order
                            // decides which column each field lands in.
                            clsDataConnect.ExceSql(str_Data_music, musicName_music, subNet_music, deviceID_music, zoneNO_music, is_z_audio, musicType_music, is_SD, is_Radio, is_Audio, is_NAS);
                        }

                    }
                    break;
                case "8":    //多媒体
                    // Multimedia: multiName holds the recognised buttons and multiData their
                    // actions.
                    string drop_multi = string.Format("create table multiName{0}(id AutoIncrement not null primary key,multiName string,choose int not null default 1,remarks string)", roomID);
                    clsDataConnect.ExceSql(drop_multi);
                    string drop_mulData = string.Format("create table multiData{0}(ID AutoIncrement not null primary key,SubNet int not null default 0, Devid int not null default 0,dtype int not null default 0,object1 int not null default 0,object2 int not null default 0,mulid int not null default 0,remarks string)", roomID);
                    clsDataConnect.ExceSql(drop_mulData);

                    // The fixed heading is tried first, with the device-named heading as the
                    // fallback, as in the music case.
                    string getMultiString = getAppointedStringValue(containText, "#deviceMedia*多媒体", "#Enddevice");
                    getMultiString = getMultiString.Trim();
                    if (getMultiString == null || getMultiString == "\n" || getMultiString == "")
                        getMultiString = getAppointedStringValue(containText, "#deviceMedia*" + deviceName, "#Enddevice");
                    getMultiString = getMultiString.Trim();

                    if (getMultiString != null && getMultiString != "\n" && getMultiString != "")
                    {
                        string[] multiArr = getMultiString.Split('\n');
                        foreach (string multiNO in multiArr)
                        {
                            string[] arrM = multiNO.Split(',');
                            string multiID = "";
                            string multiText = "";
                            int lastMulID = 0;
                            if (arrM != null && arrM.Length > 0) multiID = arrM[0].Replace("\r", "");
                            if (arrM != null && arrM.Length > 1) multiText = arrM[1].Replace("\r", "");

                            // Rows are key,label. Only labels that getMedia_multiName recognises
                            // are kept: "xunhuan" becomes "Cycle List", while an unknown label
                            // returns null and skips both the name row and its actions.
                            string multiName = getMedia_multiName(multiText);
                            if (multiName != null)
                            {
                                string sqlm_multiName = string.Format("insert into multiName{0}(multiName) values(?)", roomID);
                                lastMulID = clsDataConnect.getIdentity(sqlm_multiName, "multiName" + roomID, multiName);
                                string getMediaObject = getAppointedStringValue(containText, "#deviceMediaObject*" + multiID, "#Enddevice");
                                getMediaObject = getMediaObject.Trim();
                                if (getMediaObject != null && getMediaObject != "\n" && getMediaObject != "")
                                {
                                    string[] getMediaObjectArr = getMediaObject.Split('\n');
                                    foreach (string multiObjtext in getMediaObjectArr)
                                    {
                                        string[] multiObjA = multiObjtext.Split(',');
                                        string subNetO = "0";
                                        string deviceIDO = "0";
                                        // Action rows default to type "2". Each is stored with the
                                        // mapped label as remark and linked by the new name row's
                                        // id.
                                        string multiTypeO = "2";
                                        string multiObO1 = "0";
                                        string multiObO2 = "0";
                                        if (multiObjA != null && multiObjA.Length > 0) subNetO = multiObjA[0].Replace("\r", "");
                                        if (multiObjA != null && multiObjA.Length > 1) deviceIDO = multiObjA[1].Replace("\r", "");
                                        if (multiObjA != null && multiObjA.Length > 2) multiTypeO = multiObjA[2].Replace("\r", "");
                                        if (multiObjA != null && multiObjA.Length > 3) multiObO1 = multiObjA[3].Replace("\r", "");
                                        if (multiObjA != null && multiObjA.Length > 4) multiObO2 = multiObjA[4].Replace("\r", "");

                                        string sqlIOs_mulData = "insert into multiData{0}(SubNet,Devid,dtype,object1,object2,mulid,remarks) values(?,?,?,?,?,?,?)";
                                        string str_Data_multi = string.Format(sqlIOs_mulData, roomID);
                                        clsDataConnect.ExceSql(str_Data_multi, subNetO, deviceIDO, multiTypeO, multiObO1, multiObO2, lastMulID, multiName);

                                    }
                                }
                            }
                        }
                    }
                    break;
                case "9":
                    // Amplifier: one table per zone holds every button of this device.
                    string drop_pa = string.Format("create table amplifier{0}(id AutoIncrement not null primary key,snet int not null default 0, sdevid int not null default 0,stype int not null default 2,object1 int not null default 0,object2 int not null default 0,cotrltype string,remark string,choose int not null default 0)", roomID);
                    clsDataConnect.ExceSql(drop_pa);
                    // Rows are name,subnet,device,type (default "2"),object1,object2.
                    // getPA_cotrltype lowercases before matching, so "VOL+" and "vol+" both give
                    // "VOL+", and getPA_remark then adds the Chinese remark for Mute, Sound, On
                    // and Off.
                    string getPAString = getAppointedStringValue(containText, "#devicePA*" + deviceName, "#Enddevice");
                    getPAString = getPAString.Trim();
                    if (getPAString != null && getPAString != "\n" && getPAString != "")
                    {
                        string[] paArr = getPAString.Split('\n');
                        foreach (string pa_rowStr in paArr)
                        {
                            string[] pa_rowStrA = pa_rowStr.Split(',');
                            string pa_snet = "0";
                            string pa_sdevid = "0";
                            string pa_stype = "2";
                            string pa_object1 = "0";
                            string pa_object2 = "0";
                            string pa_name = "";
                            string pa_remark = "";
                            if (pa_rowStrA != null && pa_rowStrA.Length > 0) pa_name = pa_rowStrA[0].Replace("\r", "");
                            if (pa_rowStrA != null && pa_rowStrA.Length > 1) pa_snet = pa_rowStrA[1].Replace("\r", "");
                            if (pa_rowStrA != null && pa_rowStrA.Length > 2) pa_sdevid = pa_rowStrA[2].Replace("\r", "");
                            if (pa_rowStrA != null && pa_rowStrA.Length > 3) pa_stype = pa_rowStrA[3].Replace("\r", "");
                            if (pa_rowStrA != null && pa_rowStrA.Length > 4) pa_object1 = pa_rowStrA[4].Replace("\r", "");
                            if (pa_rowStrA != null && pa_rowStrA.Length > 5) pa_object2 = pa_rowStrA[5].Replace("\r", "");
                            pa_name = getPA_cotrltype(pa_name);
                            pa_remark = getPA_remark(pa_name);
                            string sqlIOs_Data = "insert into amplifier{0}(snet,sdevid,stype,object1,object2,cotrltype,remark) values(?,?,?,?,?,?,?)";
                            string strdvd_Data = string.Format(sqlIOs_Data, roomID);
                            clsDataConnect.ExceSql(strdvd_Data, pa_snet, pa_sdevid, pa_stype, pa_object1, pa_object2, pa_name, pa_remark);
                        }
                    }
                    break;
                case "10":    //Camera
                    // Camera: one camera row per line of the camera section.
                    string drop_Camera = string.Format("create table camera{0}(id AutoIncrement not null primary key,caName string,caType string,caIP string,caIO string,caAdmin string,caPW string,caURL string,caTongDao string,caTongDaoNum string,remarks string,remoteType int not null default 0,remoteCode string)", roomID);
                    clsDataConnect.ExceSql(drop_Camera);
                    // The fixed heading is tried first, then the device-named one.
                    string getCameraString = getAppointedStringValue(containText, "#deviceCamera*摄像监控", "#Enddevice");
                    getCameraString = getCameraString.Trim();
                    if (getCameraString == null || getCameraString == "\n" || getCameraString == "")
                        getCameraString = getAppointedStringValue(containText, "#deviceCamera*" + deviceName, "#Enddevice");
                    getCameraString = getCameraString.Trim();
                    if (getCameraString != null && getCameraString != "\n" && getCameraString != "")
                    {
                        string[] cameraArr = getCameraString.Split('\n');
                        foreach (string cameraNo in cameraArr)
                        {
                            string[] a_array = cameraNo.Split(',');
                            string a_name = "";
                            string a_type = "1";
                            string a_IP = "";
                            string a_IO = "";
                            string a_admin = "";
                            string a_pw = "";
                            string a_url = "";
                            string a_tongdao = "";
                            string a_shuliang = "";
                            string a_remarks = "";
                            string a_remoteType = "0";
                            string a_remoteCode = "";
                            if (a_array != null && a_array.Length > 0) a_name = a_array[0].Replace("\r", "");
                            if (a_array != null && a_array.Length > 1) a_type = a_array[1].Replace("\r", "");
                            // Field 1 selects the layout. "2" is a URL camera, with URL, user and
                            // password in fields 2 to 4. Anything else, "1" by default, spreads
                            // fields 2 to 9 over caIP, caIO, caAdmin, caPW, caTongDao,
                            // caTongDaoNum, remoteType and remoteCode.
                            if (a_type == "2")
                            {
                                if (a_array != null && a_array.Length > 2) a_url = a_array[2].Replace("\r", "");
                                if (a_array != null && a_array.Length > 3) a_admin = a_array[3].Replace("\r", "");
                                if (a_array != null && a_array.Length > 4) a_pw = a_array[4].Replace("\r", "");
                            }
                            else
                            {
                                if (a_array != null && a_array.Length > 2) a_IP = a_array[2].Replace("\r", "");
                                if (a_array != null && a_array.Length > 3) a_IO = a_array[3].Replace("\r", "");
                                if (a_array != null && a_array.Length > 4) a_admin = a_array[4].Replace("\r", "");
                                if (a_array != null && a_array.Length > 5) a_pw = a_array[5].Replace("\r", "");
                                if (a_array != null && a_array.Length > 6) a_tongdao = a_array[6].Replace("\r", "");
                                if (a_array != null && a_array.Length > 7) a_shuliang = a_array[7].Replace("\r", "");
                                if (a_array != null && a_array.Length > 8) a_remoteType = a_array[8].Replace("\r", "");
                                if (a_array != null && a_array.Length > 9) a_remoteCode = a_array[9].Replace("\r", "");
                            }
                            // remarks is always stored empty, and columns that do not apply to the
                            // chosen layout stay empty or keep their defaults.
                            string sqlCamera = "insert into camera{0}(caName,caType,caIP,caIO,caAdmin,caPW,caURL,caTongDao,caTongDaoNum,remarks,remoteType,remoteCode) values(?,?,?,?,?,?,?,?,?,?,?,?)";
                            string strCamera = string.Format(sqlCamera, roomID);
                            clsDataConnect.ExceSql(strCamera, a_name, a_type, a_IP, a_IO, a_admin, a_pw, a_url, a_tongdao, a_shuliang, a_remarks, a_remoteType, a_remoteCode);
                        }
                    }
                    break;
                case "11":    //security
                    // Security uses four tables: panels, zones, the modes of each zone, and sensor
                    // states.
                    string drop_sName = string.Format("create table securityName{0}(ID AutoIncrement not null primary key,secuName string,snet int not null default 0,sdevid int not null default 0,zoneID int not null default 0,pwd string)", roomID);
                    clsDataConnect.ExceSql(drop_sName);
                    string drop_sZone = string.Format("create table securityZone{0}(ID AutoIncrement not null primary key,zoneName string,zoneID int not null default 0,remark string)", roomID);
                    clsDataConnect.ExceSql(drop_sZone);
                    string drop_sModel = string.Format("create table securityObj{0}(ID AutoIncrement not null primary key,ModeName string, Modeid int not null default 0,onlines int not null default 0,zoneID int not null default 0,remark string)", roomID);
                    clsDataConnect.ExceSql(drop_sModel);
                    string drop_sStates = string.Format("create table securityState{0}(ID AutoIncrement not null primary key,DiviceName string,Remarks string,snetID int not null default 0,sdevID int not null default 0,DryContact int not null default 0,ConectTo string,ZoneID int not null default 0,memos string)", roomID);
                    clsDataConnect.ExceSql(drop_sStates);

                    //getSecurityString
                    string getSecurityString = getAppointedStringValue(containText, "#deviceSecurity*" + deviceName, "#Enddevice");
                    // Panels come from "#deviceSecurity*name", zones from a fixed heading, each
                    // zone's modes from "#deviceSecurityMode*" followed by the zone's field 2, and
                    // sensor states from a second fixed heading.
                    getSecurityString = getSecurityString.Trim();
                    if (getSecurityString != null && getSecurityString != "\n" && getSecurityString != "")
                    {
                        string[] securityArr = getSecurityString.Split('\n');
                        foreach (string securityNo in securityArr)
                        {
                            // Panel rows are name, zone name, subnet, device and password, with a
                            // built-in default when field 4 is absent. The row stores field 1 in
                            // secuName, and field 0 is not stored.
                            string[] s0_array = securityNo.Split(',');
                            string s0_name = "";
                            string s0_securityZoneName = "";
                            string s0_snet = "0";
                            string s0_sdevid = "0";
                            string s0_pwd = "000000";
                            if (s0_array != null && s0_array.Length > 0) s0_name = s0_array[0].Replace("\r", "");
                            if (s0_array != null && s0_array.Length > 1) s0_securityZoneName = s0_array[1].Replace("\r", "");
                            if (s0_array != null && s0_array.Length > 2) s0_snet = s0_array[2].Replace("\r", "");
                            if (s0_array != null && s0_array.Length > 3) s0_sdevid = s0_array[3].Replace("\r", "");
                            if (s0_array != null && s0_array.Length > 4) s0_pwd = s0_array[4].Replace("\r", "");
                            string sqlSecurity_0 = "insert into securityName{0}(secuName,snet,sdevid,pwd) values(?,?,?,?)";
                            string strSecurity_0 = string.Format(sqlSecurity_0, roomID);
                            clsDataConnect.ExceSql(strSecurity_0, s0_securityZoneName, s0_snet, s0_sdevid, s0_pwd);
                        }
                    }
                    //getSecurityZone
                    string getSecurityZone = getAppointedStringValue(containText, "#deviceSecurityZone*区域", "#Enddevice");
                    getSecurityZone = getSecurityZone.Trim();
                    if (getSecurityZone != null && getSecurityZone != "\n" && getSecurityZone != "")
                    {
                        string[] securityZoneArr = getSecurityZone.Split('\n');
                        foreach (string securityZoneNo in securityZoneArr)
                        {
                            string[] v_array1 = securityZoneNo.Split(',');
                            string zone = "0";
                            string zoneName0 = "";
                            string id0 = "";
                            if (v_array1 != null && v_array1.Length > 0) zone = v_array1[0].Replace("\r", "");
                            if (v_array1 != null && v_array1.Length > 1) zoneName0 = v_array1[1].Replace("\r", "");
                            // Field 2 is the zone id: it is stored as zoneID and used to find the
                            // zone's modes. Field 0 is not stored.
                            if (v_array1 != null && v_array1.Length > 2) id0 = v_array1[2].Replace("\r", "");
                            string sqlSecurity_1 = string.Format("insert into securityZone{0}(zoneName,zoneID) values(?,?)", roomID);
                            clsDataConnect.ExceSql(sqlSecurity_1, zoneName0, id0);

                            string getSecurityMode = getAppointedStringValue(containText, "#deviceSecurityMode*" + id0, "#Enddevice");
                            getSecurityMode = getSecurityMode.Trim();
                            if (getSecurityMode != null && getSecurityMode != "\n" && getSecurityMode != "")
                            {
                                string[] getSecurityModeArr = getSecurityMode.Split('\n');
                                foreach (string modeText in getSecurityModeArr)
                                {
                                    string[] objModeArr = modeText.Split(',');
                                    string modeName0 = "";
                                    string modeName1 = "";
                                    string onlineOrOff = "1";
                                    string zoneId = "0";
                                    if (objModeArr != null && objModeArr.Length > 0) modeName0 = objModeArr[0].Replace("\r", "");
                                    if (objModeArr != null && objModeArr.Length > 1) modeName1 = objModeArr[1].Replace("\r", "");
                                    if (objModeArr != null && objModeArr.Length > 2) onlineOrOff = objModeArr[2].Replace("\r", "");
                                    if (objModeArr != null && objModeArr.Length > 3) zoneId = objModeArr[3].Replace("\r", "");

                                    // Mode rows are (field 0),mode name,online flag (default
                                    // "1"),zone. ModeName gets field 1, Modeid field 2, onlines
                                    // field 3, and zoneID the zone line's field 2.
                                    string sqlSecurity_2 = "insert into securityObj{0}(ModeName,Modeid,onlines,zoneID) values(?,?,?,?)";
                                    string strSecurity_2 = string.Format(sqlSecurity_2, roomID);
                                    clsDataConnect.ExceSql(strSecurity_2, modeName1, onlineOrOff, zoneId, id0);
                                }
                            }
                        }
                    }

                    //getSecurityStates
                    string getSecurityState = getAppointedStringValue(containText, "#deviceSecurityStates*安防状态", "#Enddevice");
                    getSecurityState = getSecurityState.Trim();
                    if (getSecurityState != null && getSecurityState != "\n" && getSecurityState != "")
                    {
                        string[] securityStateArr = getSecurityState.Split('\n');
                        foreach (string securityStateNo in securityStateArr)
                        {
                            // State rows are name, subnet, device, dry contact, connection and
                            // memo. They are placed into DiviceName, snetID, sdevID, DryContact,
                            // ConectTo and Remarks.
                            string[] v_array3 = securityStateNo.Split(',');
                            string stateName = "";
                            string secureMemo = "";
                            string securesetNO = "";
                            string securesetDevices = "";
                            string securesetSens = "";
                            string securesetConnectsensor = "";
                            if (v_array3 != null && v_array3.Length > 0) stateName = v_array3[0].Replace("\r", "");
                            if (v_array3 != null && v_array3.Length > 1) securesetNO = v_array3[1].Replace("\r", "");
                            if (v_array3 != null && v_array3.Length > 2) securesetDevices = v_array3[2].Replace("\r", "");
                            if (v_array3 != null && v_array3.Length > 3) securesetSens = v_array3[3].Replace("\r", "");
                            if (v_array3 != null && v_array3.Length > 4) securesetConnectsensor = v_array3[4].Replace("\r", "");
                            if (v_array3 != null && v_array3.Length > 5) secureMemo = v_array3[5].Replace("\r", "");
                            string sqlSecurityStates = "insert into securityState{0}(DiviceName,Remarks,snetID,sdevID,DryContact,ConectTo) values(?,?,?,?,?,?)";
                            string strSecurityStates = string.Format(sqlSecurityStates, roomID);
                            clsDataConnect.ExceSql(strSecurityStates, stateName, secureMemo, securesetNO, securesetDevices, securesetSens, securesetConnectsensor);
                        }
                    }
                    break;
                case "12":    //highded
                    // HD player: one table per zone holds every button of this device.
                    string drop_hdplayer = string.Format("create table hdplayer{0}(id AutoIncrement not null primary key,snet int not null default 0, sdevid int not null default 0,stype int not null default 2,object1 int not null default 0,object2 int not null default 0,cotrltype string,remark string,choose int not null default 0)", roomID);
                    clsDataConnect.ExceSql(drop_hdplayer);
                    // Rows are read as for DVD, under the "#device蓝光*" heading.
                    // getHDPlayer_cotrltype lowercases first and accepts spaced and unspaced
                    // forms, so "Quick Backward" and "quickbackward" both give "Rewind", with
                    // remark "Quick Backward".
                    string getHDPlayerString = getAppointedStringValue(containText, "#device蓝光*" + deviceName, "#Enddevice");
                    getHDPlayerString = getHDPlayerString.Trim();
                    if (getHDPlayerString != null && getHDPlayerString != "\n" && getHDPlayerString != "")
                    {
                        string[] hdpArr = getHDPlayerString.Split('\n');
                        foreach (string hdp_rowStr in hdpArr)
                        {
                            string[] hdp_rowStrA = hdp_rowStr.Split(',');
                            string hdp_snet = "0";
                            string hdp_sdevid = "0";
                            string hdp_stype = "2";
                            string hdp_object1 = "0";
                            string hdp_object2 = "0";
                            string hdp_name = "";
                            string hdp_remark = "";
                            if (hdp_rowStrA != null && hdp_rowStrA.Length > 0) hdp_name = hdp_rowStrA[0].Replace("\r", "");
                            if (hdp_rowStrA != null && hdp_rowStrA.Length > 1) hdp_snet = hdp_rowStrA[1].Replace("\r", "");
                            if (hdp_rowStrA != null && hdp_rowStrA.Length > 2) hdp_sdevid = hdp_rowStrA[2].Replace("\r", "");
                            if (hdp_rowStrA != null && hdp_rowStrA.Length > 3) hdp_stype = hdp_rowStrA[3].Replace("\r", "");
                            if (hdp_rowStrA != null && hdp_rowStrA.Length > 4) hdp_object1 = hdp_rowStrA[4].Replace("\r", "");
                            if (hdp_rowStrA != null && hdp_rowStrA.Length > 5) hdp_object2 = hdp_rowStrA[5].Replace("\r", "");
                            hdp_name = getHDPlayer_cotrltype(hdp_name);
                            hdp_remark = getHDPlayer_remark(hdp_name);
                            // Same test-name filter as the DVD case, applied after mapping.
                            if (hdp_name != "test1" && hdp_name != "test2" && hdp_name != "test3")
                            {
                                string sqlIOs_Data = "insert into hdplayer{0}(snet,sdevid,stype,object1,object2,cotrltype,remark) values(?,?,?,?,?,?,?)";
                                string strhdp_Data = string.Format(sqlIOs_Data, roomID);
                                clsDataConnect.ExceSql(strhdp_Data, hdp_snet, hdp_sdevid, hdp_stype, hdp_object1, hdp_object2, hdp_name, hdp_remark);
                            }
                        }
                    }
                    break;
                case "13":    //projector
                    // Projector: one table per zone holds every button of this device.
                    string drop_tyj = string.Format("create table projector{0}(id AutoIncrement not null primary key,snet int not null default 0, sdevid int not null default 0,stype int not null default 2,object1 int not null default 0,object2 int not null default 0,cotrltype string,remark string,choose int not null default 0)", roomID);
                    clsDataConnect.ExceSql(drop_tyj);
                    // Rows under "#deviceTYJ*" are read as for the amplifier, and mapping and
                    // remark come from the projector pair. "OPEN" maps to "On", and "On" maps back
                    // to remark "Open". There is no test-name filter here.
                    string getTYJString = getAppointedStringValue(containText, "#deviceTYJ*" + deviceName, "#Enddevice");
                    getTYJString = getTYJString.Trim();
                    if (getTYJString != null && getTYJString != "\n" && getTYJString != "")
                    {
                        string[] tyjArr = getTYJString.Split('\n');
                        foreach (string tyj_rowStr in tyjArr)
                        {
                            string[] tyj_rowStrA = tyj_rowStr.Split(',');
                            string tyj_snet = "0";
                            string tyj_sdevid = "0";
                            string tyj_stype = "2";
                            string tyj_object1 = "0";
                            string tyj_object2 = "0";
                            string tyj_name = "";
                            string tyj_remark = "";
                            if (tyj_rowStrA != null && tyj_rowStrA.Length > 0) tyj_name = tyj_rowStrA[0].Replace("\r", "");
                            if (tyj_rowStrA != null && tyj_rowStrA.Length > 1) tyj_snet = tyj_rowStrA[1].Replace("\r", "");
                            if (tyj_rowStrA != null && tyj_rowStrA.Length > 2) tyj_sdevid = tyj_rowStrA[2].Replace("\r", "");
                            if (tyj_rowStrA != null && tyj_rowStrA.Length > 3) tyj_stype = tyj_rowStrA[3].Replace("\r", "");
                            if (tyj_rowStrA != null && tyj_rowStrA.Length > 4) tyj_object1 = tyj_rowStrA[4].Replace("\r", "");
                            if (tyj_rowStrA != null && tyj_rowStrA.Length > 5) tyj_object2 = tyj_rowStrA[5].Replace("\r", "");
                            tyj_name = getProjector_cotrltype(tyj_name);
                            tyj_remark = getProjector_remark(tyj_name);
                            string sqlIOs_Data = "insert into projector{0}(snet,sdevid,stype,object1,object2,cotrltype,remark) values(?,?,?,?,?,?,?)";
                            string stryj_Data = string.Format(sqlIOs_Data, roomID);
                            clsDataConnect.ExceSql(stryj_Data, tyj_snet, tyj_sdevid, tyj_stype, tyj_object1, tyj_object2, tyj_name, tyj_remark);
                        }
                    }
                    break;
                case "14":    //Enjoy 23.2
                    // Table names begin with the digits 232 followed by the zone id, e.g.
                    // 232fenqu5 for zone 5.
                    string drop_232Section = string.Format("create table 232fenqu{0}(id AutoIncrement not null primary key,snet int not null default 0, sdevid int not null default 0,stype int not null default 0,object1 int not null default 0,object2 int not null default 0,cotrltype string,remark string)", roomID);
                    clsDataConnect.ExceSql(drop_232Section);
                    string drop_232Player = string.Format("create table 232player{0}(id AutoIncrement not null primary key,snet int not null default 0, sdevid int not null default 0,stype int not null default 0,object1 int not null default 0,object2 int not null default 0,cotrltype string,remark string,fenquID int not null default 0)", roomID);
                    clsDataConnect.ExceSql(drop_232Player);
                    // Each row of "#device232play*name" is
                    // name,remark,subnet,device,type,object1,object2 and becomes a 232fenqu row
                    // with an empty cotrltype. Its name then selects "#deviceObjectSection*name",
                    // whose rows become 232player rows linked by fenquID.
                    string getSectionString = getAppointedStringValue(containText, "#device232play*" + deviceName, "#Enddevice");
                    getSectionString = getSectionString.Trim();
                    if (getSectionString != null && getSectionString != "\n" && getSectionString != "")
                    {
                        string[] sectionArr = getSectionString.Split('\n');
                        foreach (string section_rowStr in sectionArr)
                        {
                            string[] section_rowStrA = section_rowStr.Split(',');
                            string section_snet = "0";
                            string section_sdevid = "0";
                            string section_stype = "2";
                            string section_object1 = "0";
                            string section_object2 = "0";
                            string section_name = "";
                            string section_remark = "";
                            int thisSection_id = 0;
                            if (section_rowStrA != null && section_rowStrA.Length > 0) section_name = section_rowStrA[0].Replace("\r", "");
                            if (section_rowStrA != null && section_rowStrA.Length > 1) section_remark = section_rowStrA[1].Replace("\r", "");
                            if (section_rowStrA != null && section_rowStrA.Length > 2) section_snet = section_rowStrA[2].Replace("\r", "");
                            if (section_rowStrA != null && section_rowStrA.Length > 3) section_sdevid = section_rowStrA[3].Replace("\r", "");
                            if (section_rowStrA != null && section_rowStrA.Length > 4) section_stype = section_rowStrA[4].Replace("\r", "");
                            if (section_rowStrA != null && section_rowStrA.Length > 5) section_object1 = section_rowStrA[5].Replace("\r", "");
                            if (section_rowStrA != null && section_rowStrA.Length > 6) section_object2 = section_rowStrA[6].Replace("\r", "");
                            string sqlIOs_Data_Section = "insert into 232fenqu{0}(snet,sdevid,stype,object1,object2,cotrltype,remark) values(?,?,?,?,?,?,?)";
                            string strhdp_section_Data = string.Format(sqlIOs_Data_Section, roomID);
                            // thisSection_id is the new section row's id and becomes fenquID for
                            // its players.
                            thisSection_id = clsDataConnect.getIdentity(strhdp_section_Data, "232fenqu" + roomID, section_snet, section_sdevid, section_stype, section_object1, section_object2, "", section_remark);
                            string getPlayerString = getAppointedStringValue(containText, "#deviceObjectSection*" + section_name, "#Enddevice");
                            getPlayerString = getPlayerString.Trim();
                            if (getPlayerString != null && getPlayerString != "\n" && getPlayerString != "")
                            {
                                string[] playerArr = getPlayerString.Split('\n');
                                foreach (string player_rowStr in playerArr)
                                {
                                    string[] player_rowStrA = player_rowStr.Split(',');
                                    string player_snet = "0";
                                    string player_sdevid = "0";
                                    string player_stype = "2";
                                    string player_object1 = "0";
                                    string player_object2 = "0";
                                    string player_cotrltype = "";
                                    string player_name = "";
                                    if (player_rowStrA != null && player_rowStrA.Length > 0) player_name = player_rowStrA[0].Replace("\r", "");
                                    if (player_rowStrA != null && player_rowStrA.Length > 1) player_snet = player_rowStrA[1].Replace("\r", "");
                                    if (player_rowStrA != null && player_rowStrA.Length > 2) player_sdevid = player_rowStrA[2].Replace("\r", "");
                                    if (player_rowStrA != null && player_rowStrA.Length > 3) player_stype = player_rowStrA[3].Replace("\r", "");
                                    if (player_rowStrA != null && player_rowStrA.Length > 4) player_object1 = player_rowStrA[4].Replace("\r", "");
                                    if (player_rowStrA != null && player_rowStrA.Length > 5) player_object2 = player_rowStrA[5].Replace("\r", "");
                                    // The player's button label is mapped to a command name; for
                                    // example, "播放" becomes "Play". The raw label is kept as
                                    // remark.
                                    player_cotrltype = get232Player_cotrltype(player_name);
                                    string sqlIOs_Data_Player = "insert into 232player{0}(snet,sdevid,stype,object1,object2,cotrltype,remark,fenquID) values(?,?,?,?,?,?,?,?)";
                                    string strhdp_player_Data = string.Format(sqlIOs_Data_Player, roomID);
                                    clsDataConnect.ExceSql(strhdp_player_Data, player_snet, player_sdevid, player_stype, player_object1, player_object2, player_cotrltype, player_name, thisSection_id);
                                }
                            }
                        }
                    }
                    break;
                case "15": //组合 ZuHe 
                    //zuheName
                    string drop_zuheName = string.Format("create table zuhe{0}(ID AutoIncrement not null primary key,zuheName string,zuheid int not null default 0,pic int not null default 0,remarks string)", roomID);
                    // Combinations: zuhe holds each combination, and the table named zuheName
                    // holds its direct action rows, not names.
                    clsDataConnect.ExceSql(drop_zuheName);

                    string drop_zuheScence = string.Format("create table zuheName{0}(ID AutoIncrement not null primary key,SubNet int not null default 0, Devid int not null default 0,dtype int not null default 0,object1 int not null default 0,object2 int not null default 0,zuheid int not null default 0,pic int not null default 0,remark memo)", roomID);
                    clsDataConnect.ExceSql(drop_zuheScence);
                    // zuheSceneName holds the sub-scenes of each combination, and zuheScene holds
                    // the actions of each sub-scene.
                    string drop_zuheClickRoot = string.Format("create table zuheSceneName{0}(ID AutoIncrement not null primary key,listName string, zid int not null default 0,pic int not null default 0,remark string,orderNum int not null default 0)", roomID);
                    clsDataConnect.ExceSql(drop_zuheClickRoot);

                    string drop_zuheRootObject = string.Format("create table zuheScene{0}(ID AutoIncrement not null primary key,SubNet int not null default 0, Devid int not null default 0,dtype int not null default 0,object1 int not null default 0,object2 int not null default 0,sceneid int not null default 0,zuheid int not null default 0,remark memo)", roomID);
                    clsDataConnect.ExceSql(drop_zuheRootObject);

                    //getzuheObject
                    string getzuheName = getAppointedStringValue(containText, "#devicezuheName*组合", "#Enddevice");
                    getzuheName = getzuheName.Trim();
                    // The fixed heading is tried first, with the device-named heading as the
                    // fallback.
                    if (getzuheName == null || getzuheName == "\n" || getzuheName == "")
                        getzuheName = getAppointedStringValue(containText, "#devicezuheName*" + deviceName, "#Enddevice");
                    getzuheName = getzuheName.Trim();
                    if (getzuheName != null && getzuheName != "\n" && getzuheName != "")
                    {
                        string[] getzuheNameArray = getzuheName.Split('\n');
                        foreach (string text in getzuheNameArray)
                        {
                            int getZuhe_id = 0;
                            // Rows are key,name,picture. The picture is copied only when named,
                            // and the id stays 0 otherwise. The row stores zuheid 0, the picture
                            // id and the picture name as remarks.
                            string[] textArray = text.Split(',');
                            string zuheKey = "";
                            string zuheName = "";
                            string pic = "";
                            int objzuhepic = 0;
                            if (textArray != null && textArray.Length > 0) zuheKey = textArray[0].Replace("\r", "");
                            if (textArray != null && textArray.Length > 1) zuheName = textArray[1].Replace("\r", "");
                            if (textArray != null && textArray.Length > 2) pic = textArray[2].Replace("\r", "");
                            if (pic != "") pictureCopy_ZuHe(pic, out objzuhepic);
                            string sqlZuheName = "insert into zuhe{0}(zuheName,zuheid,pic,remarks) values(?,?,?,?)";
                            string getzu = string.Format(sqlZuheName, roomID);
                            // getZuhe_id is the new combination's id; both action lists and the
                            // sub-scenes below point back to it.
                            getZuhe_id = clsDataConnect.getIdentity(getzu, "zuhe" + roomID, zuheName, 0, objzuhepic, pic);
                            // Direct actions are subnet,device,type,object1,object2, each stored
                            // with the combination id.
                            string getzuheDevice = getAppointedStringValue(containText, "#devicezuheDevice*" + zuheKey, "#Enddevice");
                            getzuheDevice = getzuheDevice.Trim();
                            if (getzuheDevice != null && getzuheDevice != "\n" && getzuheDevice != "")
                            {
                                string[] getzuheNameArray_x = getzuheDevice.Split('\n');
                                foreach (string objtext in getzuheNameArray_x)
                                {
                                    string[] textArray_x = objtext.Split(',');
                                    string objSubNet_x = "0";
                                    string objDevid_x = "0";
                                    string objdType_x = "0";
                                    string objObject1_x = "0";
                                    string objObject2_x = "0";
                                    if (textArray_x != null && textArray_x.Length > 0) objSubNet_x = textArray_x[0].Replace("\r", "");
                                    if (textArray_x != null && textArray_x.Length > 1) objDevid_x = textArray_x[1].Replace("\r", "");
                                    if (textArray_x != null && textArray_x.Length > 2) objdType_x = textArray_x[2].Replace("\r", "");
                                    if (textArray_x != null && textArray_x.Length > 3) objObject1_x = textArray_x[3].Replace("\r", "");
                                    if (textArray_x != null && textArray_x.Length > 4) objObject2_x = textArray_x[4].Replace("\r", "");
                                    string sqlIOs_Data = "insert into zuheName{0}(SubNet,Devid,dtype,object1,object2,zuheid) values(?,?,?,?,?,?)";
                                    string str = string.Format(sqlIOs_Data, roomID);
                                    clsDataConnect.ExceSql(str, objSubNet_x, objDevid_x, objdType_x, objObject1_x, objObject2_x, getZuhe_id);
                                }
                            }
                            // Sub-scene rows are name key,label,picture. The label is stored as
                            // listName with zid set to the combination id. Their actions are found
                            // under "#devicezuheRootObject*" followed by the combination key, '-'
                            // and the name key, for example "z1-s2".
                            string getzuheRootName = getAppointedStringValue(containText, "#devicezuheRootName*" + zuheKey, "#Enddevice");
                            getzuheRootName = getzuheRootName.Trim();
                            if (getzuheRootName != null && getzuheRootName != "\n" && getzuheRootName != "")
                            {
                                string[] getzuheRootNameArray_x = getzuheRootName.Split('\n');
                                foreach (string rootNameText in getzuheRootNameArray_x)
                                {
                                    string[] textRootName = rootNameText.Split(',');
                                    string zuheClR_name = "";
                                    string zuheClR_text = "";
                                    string zuheClR_pic = "";
                                    int zuheroot_pic = 0;
                                    int zuheroot_id = 0;
                                    if (textRootName != null && textRootName.Length > 0) zuheClR_name = textRootName[0].Replace("\r", "");
                                    if (textRootName != null && textRootName.Length > 1) zuheClR_text = textRootName[1].Replace("\r", "");
                                    if (textRootName != null && textRootName.Length > 2) zuheClR_pic = textRootName[2].Replace("\r", "");
                                    if (zuheClR_pic != "") pictureCopy_ZuHe(zuheClR_pic, out zuheroot_pic);
                                    string sqlIOs_Data = "insert into zuheSceneName{0}(listName,zid,pic,remark) values(?,?,?,?)";
                                    string zuheRo = string.Format(sqlIOs_Data, roomID);
                                    // zuheroot_id is the new sub-scene's id and becomes sceneid in
                                    // its action rows.
                                    zuheroot_id = clsDataConnect.getIdentity(zuheRo, "zuheSceneName" + roomID, zuheClR_text, getZuhe_id, zuheroot_pic, zuheClR_pic);
                                    string getzuheRootObject = getAppointedStringValue(containText, "#devicezuheRootObject*" + zuheKey + "-" + zuheClR_name, "#Enddevice");
                                    getzuheRootObject = getzuheRootObject.Trim();
                                    if (getzuheRootObject != null && getzuheRootObject != "\n" && getzuheRootObject != "")
                                    {
                                        string[] zuheRootObjectArray_x = getzuheRootObject.Split('\n');
                                        for (int zuhe_i = 0; zuhe_i < zuheRootObjectArray_x.Length; zuhe_i++)
                                        {
                                            string objzuhetext = zuheRootObjectArray_x[zuhe_i];
                                            string[] zuheObjArray = objzuhetext.Split(',');
                                            string objzuheSubNet = "0";
                                            string objzuheDevid = "0";
                                            string objzuhedtype = "0";
                                            string objzuheObject1 = "0";
                                            string objzuheObject2 = "0";
                                            if (zuheObjArray != null && zuheObjArray.Length > 0) objzuheSubNet = zuheObjArray[0].Replace("\r", "");
                                            if (zuheObjArray != null && zuheObjArray.Length > 1) objzuheDevid = zuheObjArray[1].Replace("\r", "");
                                            if (zuheObjArray != null && zuheObjArray.Length > 2) objzuhedtype = zuheObjArray[2].Replace("\r", "");
                                            if (zuheObjArray != null && zuheObjArray.Length > 3) objzuheObject1 = zuheObjArray[3].Replace("\r", "");
                                            if (zuheObjArray != null && zuheObjArray.Length > 4) objzuheObject2 = zuheObjArray[4].Replace("\r", "");
                                            // Each action carries both the sub-scene id (sceneid)
                                            // and the combination id (zuheid).
                                            string sqlZuheObject = "insert into zuheScene{0}(SubNet,Devid,dtype,object1,object2,sceneid,zuheid) values(?,?,?,?,?,?,?)";
                                            string zsceZH = string.Format(sqlZuheObject, roomID);
                                            clsDataConnect.ExceSql(zsceZH, objzuheSubNet, objzuheDevid, objzuhedtype, objzuheObject1, objzuheObject2, zuheroot_id, getZuhe_id);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    break;
                case "16":    //ka la ok
                    // Karaoke: one table per zone holds every button of this device.
                    string drop_kalaok = string.Format("create table kalaok{0}(id AutoIncrement not null primary key,snet int not null default 0, sdevid int not null default 0,stype int not null default 2,object1 int not null default 0,object2 int not null default 0,cotrltype string,remark string,choose int not null default 0)", roomID);
                    clsDataConnect.ExceSql(drop_kalaok);
                    // Rows are read as for the amplifier. getKaLaOk_cotrltype lowercases before
                    // matching, so "mac" and "mic" both become "MIC", and the remark is the
                    // Chinese label for the mapped name.
                    string getKaLaOKString = getAppointedStringValue(containText, "#deviceOK*" + deviceName, "#Enddevice");
                    getKaLaOKString = getKaLaOKString.Trim();
                    if (getKaLaOKString != null && getKaLaOKString != "\n" && getKaLaOKString != "")
                    {
                        string[] kalaoArr = getKaLaOKString.Split('\n');
                        foreach (string koLao_rowStr in kalaoArr)
                        {
                            string[] kaloA_rowStrA = koLao_rowStr.Split(',');
                            string koLao_snet = "0";
                            string koLao_sdevid = "0";
                            string koLao_stype = "2";
                            string koLao_object1 = "0";
                            string koLao_object2 = "0";
                            string koLao_name = "";
                            string koLao_remark = "";
                            if (kaloA_rowStrA != null && kaloA_rowStrA.Length > 0) koLao_name = kaloA_rowStrA[0].Replace("\r", "");
                            if (kaloA_rowStrA != null && kaloA_rowStrA.Length > 1) koLao_snet = kaloA_rowStrA[1].Replace("\r", "");
                            if (kaloA_rowStrA != null && kaloA_rowStrA.Length > 2) koLao_sdevid = kaloA_rowStrA[2].Replace("\r", "");
                            if (kaloA_rowStrA != null && kaloA_rowStrA.Length > 3) koLao_stype = kaloA_rowStrA[3].Replace("\r", "");
                            if (kaloA_rowStrA != null && kaloA_rowStrA.Length > 4) koLao_object1 = kaloA_rowStrA[4].Replace("\r", "");
                            if (kaloA_rowStrA != null && kaloA_rowStrA.Length > 5) koLao_object2 = kaloA_rowStrA[5].Replace("\r", "");
                            koLao_name = getKaLaOk_cotrltype(koLao_name);
                            koLao_remark = getKaLaOk_remark(koLao_name);
                            string sqlIOs_Data = "insert into kalaok{0}(snet,sdevid,stype,object1,object2,cotrltype,remark) values(?,?,?,?,?,?,?)";
                            string stryj_Data = string.Format(sqlIOs_Data, roomID);
                            clsDataConnect.ExceSql(stryj_Data, koLao_snet, koLao_sdevid, koLao_stype, koLao_object1, koLao_object2, koLao_name, koLao_remark);
                        }
                    }
                    break;
                case "17":    //hotel
                    // Heating: hotName holds one row per panel, and hotdevice holds one settings
                    // row per panel.
                    string drop_hot = string.Format("create table hotName{0}(id AutoIncrement not null primary key,hotName string,snet int not null default 0,sdevid int not null default 0,panelTemprature int not null default 0,controlType int not null default 0)", roomID);
                    clsDataConnect.ExceSql(drop_hot);
                    string drop_hotdevice = string.Format("create table hotdevice{0}(id AutoIncrement not null primary key,HotID int not null default 0, tempMode int not null default 0,tempBit int not null default 0,switch int not null default 0,mode int not null default 0,comTemp int not null default 0,dayTemp int not null default 0,nightTemp int not null default 0,leaveTemp int not null default 0,TimerMode int not null default 0,remarks int not null default 0)", roomID);
                    clsDataConnect.ExceSql(drop_hotdevice);

                    // Each row name,subnet,device,panel temperature creates one hotName row and
                    // one hotdevice row holding only its HotID, so every other hotdevice column
                    // starts at its default 0.
                    string getHotString = getAppointedStringValue(containText, "#deviceHot*" + deviceName, "#Enddevice");
                    getHotString = getHotString.Trim();
                    if (getHotString != null && getHotString != "\n" && getHotString != "")
                    {
                        string[] getHotArr = getHotString.Split('\n');
                        foreach (string objText in getHotArr)
                        {
                            string[] arr = objText.Split(',');
                            string hotName = "";
                            string snet = "0";
                            string sdevid = "0";
                            string panelTemprature = "0";
                            int hotid = 0;
                            if (arr != null && arr.Length > 0) hotName = arr[0].Replace("\r", "");
                            if (arr != null && arr.Length > 1) snet = arr[1].Replace("\r", "");
                            if (arr != null && arr.Length > 2) sdevid = arr[2].Replace("\r", "");
                            if (arr != null && arr.Length > 3) panelTemprature = arr[3].Replace("\r", "");
                            // An empty temperature field becomes "0"; when the field is absent it
                            // is already "0".
                            if (panelTemprature == "") panelTemprature = "0";
                            string sqlIOs_Data = "insert into hotName{0}(hotName,snet,sdevid,panelTemprature) values(?,?,?,?)";
                            string hot = string.Format(sqlIOs_Data, roomID);
                            hotid = clsDataConnect.getIdentity(hot, "hotName" + roomID, hotName, snet, sdevid, panelTemprature);
                            // hotid is an int, so it is placed directly into the text.
                            string sqlh_d = string.Format("insert into hotdevice{0}(HotID) values({1})", roomID, hotid);
                            clsDataConnect.ExceSql(sqlh_d);
                        }
                    }
                    break;
                case "18":
                    // Meters: one emName row per line, with emtype and Phase taking their defaults
                    // unless emtype is given.
                    string drop_em = string.Format("create table emName{0}(id AutoIncrement not null primary key,emName string,snet int not null default 0,sdevid int not null default 0,emtype int not null default 1,Phase int not null default 1)", roomID);
                    clsDataConnect.ExceSql(drop_em);
                    string getEMString = getAppointedStringValue(containText, "#deviceEM*电表", "#Enddevice");
                    getEMString = getEMString.Trim();
                    // The fixed heading "#deviceEM*电表" is tried first; the device-named heading is
                    // used only when that yields nothing. Rows are name,subnet,device,type.
                    if (getEMString == null || getEMString == "\n" || getEMString == "")
                        getEMString = getAppointedStringValue(containText, "#deviceEM*" + deviceName, "#Enddevice");
                    getEMString = getEMString.Trim();
                    if (getEMString != null && getEMString != "\n" && getEMString != "")
                    {
                        string[] emArr = getEMString.Split('\n');
                        foreach (string emNo in emArr)
                        {
                            string[] em_array = emNo.Split(',');
                            string em_name = "";
                            string em_snet = "0";
                            string em_sdevid = "0";
                            string em_emtype = "0";
                            if (em_array != null && em_array.Length > 0) em_name = em_array[0].Replace("\r", "");
                            if (em_array != null && em_array.Length > 1) em_snet = em_array[1].Replace("\r", "");
                            if (em_array != null && em_array.Length > 2) em_sdevid = em_array[2].Replace("\r", "");
                            if (em_array != null && em_array.Length > 3) em_emtype = em_array[3].Replace("\r", "");

                            string sqlEM = "insert into emName{0}(emName,snet,sdevid,emtype) values(?,?,?,?)";
                            string strEM = string.Format(sqlEM, roomID);
                            clsDataConnect.ExceSql(strEM, em_name, em_snet, em_sdevid, em_emtype);
                        }

                    }
                    break;
                case "19":
                    //diiva
                    string getDiiVAString = getAppointedStringValue(containText, "#deviceDiiVA*DiiVA", "#Enddevice");
                    // No tables are created in this case. Rows go into the shared diiva,
                    // diiva_Zone and diiva_Source tables, tagged with the zone id, so those tables
                    // must already exist in the database.
                    getDiiVAString = getDiiVAString.Trim();
                    if (getDiiVAString != null && getDiiVAString != "\n" && getDiiVAString != "")
                    {
                        string[] diivaArr = getDiiVAString.Split('\n');
                        foreach (string diivaLine in diivaArr)
                        {
                            string[] diiva_array = diivaLine.Split(',');
                            string diiva_name = "";
                            string diiva_snet = "0";
                            string diiva_sdevid = "0";
                            if (diiva_array != null && diiva_array.Length > 0) diiva_name = diiva_array[0].Replace("\r", "");
                            if (diiva_array != null && diiva_array.Length > 1) diiva_snet = diiva_array[1].Replace("\r", "");
                            if (diiva_array != null && diiva_array.Length > 2) diiva_sdevid = diiva_array[2].Replace("\r", "");

                            // Device rows are name,subnet,device. The name column is written as an
                            // empty string, and subnet and device are stored with the zone id.
                            string sqlDiiVA = "insert into diiva(diivaName,subnetID,deviceID,sZone_ID) values(?,?,?,?)";
                            clsDataConnect.ExceSql(sqlDiiVA, "", diiva_snet, diiva_sdevid, roomID);
                        }
                    }


                    //diiva zone name
                    string getDiiVAString_zone = getAppointedStringValue(containText, "#deviceDiiVA*1-1", "#Enddevice");
                    // Zone names come from the "1-1" heading as number,name rows; sources come
                    // from the "1-2" heading as number,name,image rows.
                    getDiiVAString_zone = getDiiVAString_zone.Trim();
                    if (getDiiVAString_zone != null && getDiiVAString_zone != "\n" && getDiiVAString_zone != "")
                    {
                        string[] diivaZoneArr = getDiiVAString_zone.Split('\n');
                        foreach (string diivaLine in diivaZoneArr)
                        {
                            string[] diiva_array = diivaLine.Split(',');
                            string diiva_number = "";
                            string diiva_name = "";
                            if (diiva_array != null && diiva_array.Length > 0) diiva_number = diiva_array[0].Replace("\r", "");
                            if (diiva_array != null && diiva_array.Length > 1) diiva_name = diiva_array[1].Replace("\r", "");
                            string sqlDiiVAZone = "insert into diiva_Zone(zoneName,zoneNumber,sZone_ID) values(?,?,?)";
                            clsDataConnect.ExceSql(sqlDiiVAZone, diiva_name, diiva_number, roomID);
                        }
                    }
                    //diiva source name
                    string getDiiVAString_source = getAppointedStringValue(containText, "#deviceDiiVA*1-2", "#Enddevice");
                    getDiiVAString_source = getDiiVAString_source.Trim();
                    if (getDiiVAString_source != null && getDiiVAString_source != "\n" && getDiiVAString_source != "")
                    {
                        string[] diivaSourceArr = getDiiVAString_source.Split('\n');
                        foreach (string diivaLine in diivaSourceArr)
                        {
                            string[] diivaS_array = diivaLine.Split(',');
                            string diiva_number = "";
                            string diiva_name = "";
                            string diiva_image = "0";
                            if (diivaS_array != null && diivaS_array.Length > 0) diiva_number = diivaS_array[0].Replace("\r", "");
                            if (diivaS_array != null && diivaS_array.Length > 1) diiva_name = diivaS_array[1].Replace("\r", "");
                            if (diivaS_array != null && diivaS_array.Length > 2) diiva_image = diivaS_array[2].Replace("\r", "");
                            // The image field is parsed and reduced by one, so "3" is stored as 2
                            // and an absent field ("0") as -1. A non-numeric field throws out of
                            // the whole import.
                            int DiVA_Image = int.Parse(diiva_image);
                            DiVA_Image--;
                            string sqlDiiVA_Source = "insert into diiva_Source(sourceName,sourceNumber,sZone_ID,sourceImage) values(?,?,?,?)";
                            clsDataConnect.ExceSql(sqlDiiVA_Source, diiva_name, diiva_number, roomID, DiVA_Image);
                        }
                    }
                    break;
                case "24":
                    // Home theater: device rows name their normal and pressed pictures and a key.
                    // The key selects both a long-press action list and a button list, and each
                    // button has its own action list under its own key.
                    string drop_HomeTheater_thisRoom = string.Format("create table HomeYingYuan_Device{0}(ID AutoIncrement not null primary key,deviceName string,picName_normal string,picName_down string,locationX int not null default 0,locationY int not null default 0,dev_width int not null default 0,dev_height int not null default 0,sort_Num int not null default 0,remarks string)", roomID);
                    clsDataConnect.ExceSql(drop_HomeTheater_thisRoom);
                    string drop_HomeThreadDeviceData = string.Format("create table HomeYingYuan_DeviceObject{0}(ID AutoIncrement not null primary key,SubnetID int not null default 0,DeviceID int not null default 0,Stype int not null default 0,Object1 int not null default 0,Object2 int not null default 0,Object3 int not null default 0,belong_devID int not null default 0,remarks string)", roomID);
                    clsDataConnect.ExceSql(drop_HomeThreadDeviceData);
                    string drop_HomeThread_Btn = string.Format("create table HomeYingYuan_Button{0}(ID AutoIncrement not null primary key,buttonName string,picName_normal string,picName_down string,buttonWidth_Ipad int not null default 0,buttonHeight_Ipad int not null default 0,buttonX_Ipad int not null default 0,buttonY_Ipad int not null default 0,buttonWidth_Iphone int not null default 0,buttonHeight_Iphone int not null default 0,buttonX_Iphone int not null default 0,buttonY_Iphone int not null default 0,belong_DeviceID int not null default 0,remarks string,showNameOut int not null default 0)", roomID);
                    clsDataConnect.ExceSql(drop_HomeThread_Btn);
                    string drop_HomeThread_BtnObject = string.Format("create table HomeYingYuan_ButtonObject{0}(ID AutoIncrement not null primary key,SubnetID int not null default 0,DeviceID int not null default 0,Stype int not null default 0,Object1 int not null default 0,Object2 int not null default 0,Object3 int not null default 0,belong_BtnID int not null default 0,belong_DeviceID int not null default 0,remarks string)", roomID);
                    clsDataConnect.ExceSql(drop_HomeThread_BtnObject);
                    string getHT_1 = getAppointedStringValue(containText, "#deviceHomeTheater*" + deviceName, "#Enddevice");
                    getHT_1 = getHT_1.Trim();
                    if (getHT_1 != null && getHT_1 != "\n" && getHT_1 != "")
                    {
                        string[] HT_1_Arr = getHT_1.Split('\n');
                        foreach (string thisText in HT_1_Arr)
                        {
                            string[] thisTextArr = thisText.Split(',');
                            string thisNO = "0";
                            string thisText_name = "";
                            string backOpen = "0";
                            string pictureUp = "";
                            string pictureDown = "";
                            int picture_id_up = 0;
                            // Fields are sort number(0), name(1), key(2), normal picture(3) and
                            // pressed picture(4).
                            if (thisTextArr != null && thisTextArr.Length > 0) thisNO = thisTextArr[0].Replace("\r", "");
                            if (thisTextArr != null && thisTextArr.Length > 1) thisText_name = thisTextArr[1].Replace("\r", "");
                            if (thisTextArr != null && thisTextArr.Length > 2) backOpen = thisTextArr[2].Replace("\r", "");
                            if (thisTextArr != null && thisTextArr.Length > 3) pictureUp = thisTextArr[3].Replace("\r", "");
                            if (thisTextArr != null && thisTextArr.Length > 4) pictureDown = thisTextArr[4].Replace("\r", "");
                            int dev_width = 0, dev_height = 0;
                            // Both pictures are copied into HomeYingYuan_images when named; the
                            // insert stores their names.
                            if (pictureUp != "") pictureCopy_HomeTheater(pictureUp, out picture_id_up);
                            if (pictureDown != "") pictureCopy_HomeTheater(pictureDown, out picture_id_up);
                            // Width and height are fixed at 80 by 40 for every device.
                            dev_width = 80;
                            dev_height = 40;
                            string sqlH_Thread = "insert into HomeYingYuan_Device{0}(deviceName,picName_normal,picName_down,dev_width,dev_height,sort_Num) values(?,?,?,?,?,?)";
                            string strHT_1 = string.Format(sqlH_Thread, roomID);
                            // HTID is the new device's id. Both its long-press actions and its
                            // buttons point back to it.
                            int HTID = clsDataConnect.getIdentity(strHT_1, "HomeYingYuan_Device" + roomID, thisText_name, pictureUp, pictureDown, dev_width, dev_height, thisNO);
                            string getHT_2 = getAppointedStringValue(containText, "#deviceHomeLongDownObject*" + backOpen, "#Enddevice");
                            getHT_2 = getHT_2.Trim();
                            if (getHT_2 != null && getHT_2 != "\n" && getHT_2 != "")
                            {
                                string[] HT_2_Arr = getHT_2.Split('\n');
                                foreach (string deviceAddr in HT_2_Arr)
                                {
                                    string[] deviceAddr_Arr = deviceAddr.Split(',');
                                    string subnetd = "0";
                                    string deviceid = "0";
                                    string stypeid = "0";
                                    string obj1 = "0";
                                    string obj2 = "0";
                                    string obj3 = "0";
                                    string belong_devid = "0";

                                    if (deviceAddr_Arr != null && deviceAddr_Arr.Length > 0) subnetd = deviceAddr_Arr[0].Replace("\r", "");
                                    if (deviceAddr_Arr != null && deviceAddr_Arr.Length > 1) deviceid = deviceAddr_Arr[1].Replace("\r", "");
                                    if (deviceAddr_Arr != null && deviceAddr_Arr.Length > 2) stypeid = deviceAddr_Arr[2].Replace("\r", "");
                                    if (deviceAddr_Arr != null && deviceAddr_Arr.Length > 3) obj1 = deviceAddr_Arr[3].Replace("\r", "");
                                    if (deviceAddr_Arr != null && deviceAddr_Arr.Length > 4) obj2 = deviceAddr_Arr[4].Replace("\r", "");
                                    if (deviceAddr_Arr != null && deviceAddr_Arr.Length > 5) obj3 = deviceAddr_Arr[5].Replace("\r", "");
                                    if (deviceAddr_Arr != null && deviceAddr_Arr.Length > 6) belong_devid = deviceAddr_Arr[6].Replace("\r", "");


                                    // belong_devID is set to the parent device's id (HTID),
                                    // together with the first six fields of the row.
                                    string sqlH_Thread_Object = "insert into HomeYingYuan_DeviceObject{0}(SubnetID,DeviceID,Stype,Object1,Object2,Object3,belong_devID) values(?,?,?,?,?,?,?)";
                                    string strHT_Object_Data = string.Format(sqlH_Thread_Object, roomID);
                                    clsDataConnect.ExceSql(strHT_Object_Data, subnetd, deviceid, stypeid, obj1, obj2, obj3, HTID);
                                }
                            }
                            string getHT_3 = getAppointedStringValue(containText, "#deviceHomeTheaterButton*" + backOpen, "#Enddevice");
                            getHT_3 = getHT_3.Trim();
                            if (getHT_3 != null && getHT_3 != "\n" && getHT_3 != "")
                            {
                                string[] HT_3_Arr = getHT_3.Split('\n');
                                foreach (string btnV in HT_3_Arr)
                                {
                                    string[] btn_Arr = btnV.Split(',');
                                    string btn_Num = "0";
                                    string btn_Name = "";
                                    string btn_Key = "0";
                                    string btn_picUp = "";
                                    string btn_picDown = "";
                                    string btn_W_Ipad = "0";
                                    string btn_H_Ipad = "0";
                                    string btn_X_Ipad = "0";
                                    string btn_Y_Ipad = "0";
                                    string btn_W_Iphone = "0";
                                    string btn_H_Iphone = "0";
                                    string btn_X_Iphone = "0";
                                    string btn_Y_Iphone = "0";
                                    string btn_ShowNameOut = "0";

                                    // Button rows are number, name, key, normal and pressed
                                    // pictures, then width, height, x and y for the larger layout,
                                    // the same four for the smaller one, and a show-name flag in
                                    // field 13. Field 0 is not stored.
                                    if (btn_Arr != null && btn_Arr.Length > 0) btn_Num = btn_Arr[0].Replace("\r", "");
                                    if (btn_Arr != null && btn_Arr.Length > 1) btn_Name = btn_Arr[1].Replace("\r", "");
                                    if (btn_Arr != null && btn_Arr.Length > 2) btn_Key = btn_Arr[2].Replace("\r", "");
                                    if (btn_Arr != null && btn_Arr.Length > 3) btn_picUp = btn_Arr[3].Replace("\r", "");
                                    if (btn_Arr != null && btn_Arr.Length > 4) btn_picDown = btn_Arr[4].Replace("\r", "");
                                    if (btn_Arr != null && btn_Arr.Length > 5) btn_W_Ipad = btn_Arr[5].Replace("\r", "");
                                    if (btn_Arr != null && btn_Arr.Length > 6) btn_H_Ipad = btn_Arr[6].Replace("\r", "");
                                    if (btn_Arr != null && btn_Arr.Length > 7) btn_X_Ipad = btn_Arr[7].Replace("\r", "");
                                    if (btn_Arr != null && btn_Arr.Length > 8) btn_Y_Ipad = btn_Arr[8].Replace("\r", "");
                                    if (btn_Arr != null && btn_Arr.Length > 9) btn_W_Iphone = btn_Arr[9].Replace("\r", "");
                                    if (btn_Arr != null && btn_Arr.Length > 10) btn_H_Iphone = btn_Arr[10].Replace("\r", "");
                                    if (btn_Arr != null && btn_Arr.Length > 11) btn_X_Iphone = btn_Arr[11].Replace("\r", "");
                                    if (btn_Arr != null && btn_Arr.Length > 12) btn_Y_Iphone = btn_Arr[12].Replace("\r", "");
                                    if (btn_Arr != null && btn_Arr.Length > 13) btn_ShowNameOut = btn_Arr[13].Replace("\r", "");
                                    // Pictures go to the same folder and table as the device
                                    // pictures; the button row stores their names.
                                    int btn_picIpad_up = 0;
                                    if (btn_picUp != "") pictureCopy_HomeTheater(btn_picUp, out btn_picIpad_up);
                                    if (btn_picDown != "") pictureCopy_HomeTheater(btn_picDown, out btn_picIpad_up);
                                    string sqlHtheater = "insert into HomeYingYuan_Button{0}(buttonName,picName_normal,picName_down,buttonWidth_Ipad,buttonHeight_Ipad,buttonX_Ipad,buttonY_Ipad,buttonWidth_Iphone,buttonHeight_Iphone,buttonX_Iphone,buttonY_Iphone,belong_DeviceID,showNameOut) values(?,?,?,?,?,?,?,?,?,?,?,?,?)";
                                    string str_HTB = string.Format(sqlHtheater, roomID);
                                    // btn_lastIM_id is the new button's id. Each of its actions
                                    // carries this id and HTID.
                                    int btn_lastIM_id = clsDataConnect.getIdentity(str_HTB, "HomeYingYuan_Button" + roomID, btn_Name, btn_picUp, btn_picDown, btn_W_Ipad, btn_H_Ipad, btn_X_Ipad, btn_Y_Ipad, btn_W_Iphone, btn_H_Iphone, btn_X_Iphone, btn_Y_Iphone, HTID, btn_ShowNameOut);
                                    // The button's own key in field 2 selects its action list.
                                    string getDeviceHTB_2 = getAppointedStringValue(containText, "#deviceHomeTheaterButtonObject*" + btn_Key, "#Enddevice");
                                    getDeviceHTB_2 = getDeviceHTB_2.Trim();
                                    if (getDeviceHTB_2 != null && getDeviceHTB_2 != "\n" && getDeviceHTB_2 != "")
                                    {
                                        string[] HTB_2_Arr = getDeviceHTB_2.Split('\n');
                                        foreach (string deviceAddr in HTB_2_Arr)
                                        {
                                            string[] deviceAddr_Arr = deviceAddr.Split(',');
                                            string subnetd = "0";
                                            string deviceid = "0";
                                            string stypeid = "0";
                                            string obj1 = "0";
                                            string obj2 = "0";
                                            string obj3 = "0";
                                            string belong_devid = "0";

                                            if (deviceAddr_Arr != null && deviceAddr_Arr.Length > 0) subnetd = deviceAddr_Arr[0].Replace("\r", "");
                                            if (deviceAddr_Arr != null && deviceAddr_Arr.Length > 1) deviceid = deviceAddr_Arr[1].Replace("\r", "");
                                            if (deviceAddr_Arr != null && deviceAddr_Arr.Length > 2) stypeid = deviceAddr_Arr[2].Replace("\r", "");
                                            if (deviceAddr_Arr != null && deviceAddr_Arr.Length > 3) obj1 = deviceAddr_Arr[3].Replace("\r", "");
                                            if (deviceAddr_Arr != null && deviceAddr_Arr.Length > 4) obj2 = deviceAddr_Arr[4].Replace("\r", "");
                                            if (deviceAddr_Arr != null && deviceAddr_Arr.Length > 5) obj3 = deviceAddr_Arr[5].Replace("\r", "");
                                            if (deviceAddr_Arr != null && deviceAddr_Arr.Length > 6) belong_devid = deviceAddr_Arr[6].Replace("\r", "");


                                            // Button actions store subnet, device, type and
                                            // objects 1 to 3, plus the button id and the device
                                            // id.
                                            string sqlH_Thread_Object = "insert into HomeYingYuan_ButtonObject{0}(SubnetID,DeviceID,Stype,Object1,Object2,Object3,belong_BtnID,belong_DeviceID) values(?,?,?,?,?,?,?,?)";
                                            string strHTB_Object_Data = string.Format(sqlH_Thread_Object, roomID);
                                            clsDataConnect.ExceSql(strHTB_Object_Data, subnetd, deviceid, stypeid, obj1, obj2, obj3, btn_lastIM_id, HTID);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    break;
                case "25":
                    // Power buttons: PowerButtonMess holds the buttons and PowerBtnTarget the
                    // targets each one switches.
                    string drop_powerEB_Mess = string.Format("create table PowerButtonMess{0}(ID AutoIncrement not null primary key,powerBtnName string, picOpen string,picClose string,remark string,powBknum int not null default 0)", roomID);
                    clsDataConnect.ExceSql(drop_powerEB_Mess);
                    string drop_powerEB_Target = string.Format("create table PowerBtnTarget{0}(ID AutoIncrement not null primary key,SubNet int not null default 0, Devid int not null default 0,dtype string not null default 0,object1 int not null default 0,object2 int not null default 0,powerBtnID int not null default 0,remark memo,object3 int not null default 0,object4 int not null default 0)", roomID);
                    clsDataConnect.ExceSql(drop_powerEB_Target);
                    // Rows are key,name,open picture,close picture,target key. The target list is
                    // found as "#devicePowerElectricTargetList*" followed by field 4, not by the
                    // key in field 0.
                    string getPowerEBString = getAppointedStringValue(containText, "#devicePowerElectricMessage*" + deviceName, "#Enddevice");
                    getPowerEBString = getPowerEBString.Trim();
                    if (getPowerEBString != null && getPowerEBString != "\n" && getPowerEBString != "")
                    {
                        string[] getPowerEBArr = getPowerEBString.Split('\n');
                        foreach (string objText in getPowerEBArr)
                        {
                            string[] arr = objText.Split(',');
                            string elbKey = "";
                            string elb_picOpen = "";
                            string elb_picClose = "";
                            string elb_btnName = "";
                            string elb_param5 = "0";
                            int elbID = 0;
                            if (arr != null && arr.Length > 0) elbKey = arr[0].Replace("\r", "");
                            if (arr != null && arr.Length > 2) elb_picOpen = arr[2].Replace("\r", "");
                            if (arr != null && arr.Length > 3) elb_picClose = arr[3].Replace("\r", "");
                            if (arr != null && arr.Length > 1) elb_btnName = arr[1].Replace("\r", "");
                            if (arr != null && arr.Length > 4) elb_param5 = arr[4].Replace("\r", "");
                            int picElbPowerId = 0;
                            // Both pictures are copied into Elec_images when named; the row stores
                            // their names.
                            if (elb_picOpen != "") pictureCopy_PowerButton(elb_picOpen, out picElbPowerId);
                            if (elb_picClose != "") pictureCopy_PowerButton(elb_picClose, out picElbPowerId);
                            string sqlElbPower = "insert into PowerButtonMess{0}(powerBtnName,picOpen,picClose) values(?,?,?)";
                            string strElbPower = string.Format(sqlElbPower, roomID);
                            // elbID is the new button's id and becomes powerBtnID for its targets.
                            elbID = clsDataConnect.getIdentity(strElbPower, "PowerButtonMess" + roomID, elb_btnName, elb_picOpen, elb_picClose);
                            string getElbPowerTarget = getAppointedStringValue(containText, "#devicePowerElectricTargetList*" + elb_param5, "#Enddevice");
                            getElbPowerTarget = getElbPowerTarget.Trim();
                            if (getElbPowerTarget != null && getElbPowerTarget != "\n" && getElbPowerTarget != "")
                            {
                                string[] getElbPowerTargetArr = getElbPowerTarget.Split('\n');
                                foreach (string objTextTarget in getElbPowerTargetArr)
                                {
                                    // Target rows are subnet,device,type,object1..object4, and all
                                    // seven are stored with the button's id.
                                    string[] arrTarget = objTextTarget.Split(',');
                                    string subNet = "0";
                                    string devID = "0";
                                    string d_Type = "0";
                                    string v_object1 = "0";
                                    string v_object2 = "0";
                                    string v_object3 = "0";
                                    string v_object4 = "0";
                                    if (arrTarget != null && arrTarget.Length > 0) subNet = arrTarget[0].Replace("\r", "");
                                    if (arrTarget != null && arrTarget.Length > 1) devID = arrTarget[1].Replace("\r", "");
                                    if (arrTarget != null && arrTarget.Length > 2) d_Type = arrTarget[2].Replace("\r", "");
                                    if (arrTarget != null && arrTarget.Length > 3) v_object1 = arrTarget[3].Replace("\r", "");
                                    if (arrTarget != null && arrTarget.Length > 4) v_object2 = arrTarget[4].Replace("\r", "");
                                    if (arrTarget != null && arrTarget.Length > 5) v_object3 = arrTarget[5].Replace("\r", "");
                                    if (arrTarget != null && arrTarget.Length > 6) v_object4 = arrTarget[6].Replace("\r", "");
                                    string sqlEBPowerTarget = "insert into PowerBtnTarget{0}(SubNet,Devid,dtype,object1,object2,powerBtnID,object3,object4) values(?,?,?,?,?,?,?,?)";
                                    string strEBPowTarget = string.Format(sqlEBPowerTarget, roomID);
                                    clsDataConnect.ExceSql(strEBPowTarget, subNet, devID, d_Type, v_object1, v_object2, elbID, v_object3, v_object4);
                                }
                            }
                        }
                    }
                    break;
                // Any other code writes nothing, including "0" for elements without a type and the
                // codes 20 to 23.
                default:
                    break;
            }
            // Always true, because no branch sets it to false.
            return isSuccess;
        }
        #region 以，分割txt的一行字符串，
        /// <summary>
        /// Returns the text of the last line that starts with startStr, trimmed and with every
        /// occurrence of startStr removed, or "" when no line matches. For example, lines "Count=2"
        /// and "Count=5" with startStr "Count=" return "5". StartsWith is tested before trimming,
        /// so a line with leading spaces does not match.
        /// </summary>
        private static string getOneLineAppointString(string txtLineValues, string startStr)
        {
            string resultStr = "";
            if (txtLineValues != null && txtLineValues != "\n" && txtLineValues != "")
            {
                string[] elementsArraySum = txtLineValues.Split('\n');
                foreach (string line in elementsArraySum)
                {
                    if (line.StartsWith(startStr))
                    {
                        string boxRowStr = line;
                        boxRowStr = boxRowStr.Trim();
                        boxRowStr = boxRowStr.Replace(startStr, "");
                        resultStr = boxRowStr;
                    }
                }
            }
            return resultStr;
        }
        //1
        /// <summary>
        /// 配置文件中的Zone配置规则：Zone*数据*.....
        /// </summary>
        /// <returns></returns>
        private static bool dataRoomInformation()
        {
            // Parses zone.txt into roomList without touching the database. Returns false when the
            // file is empty, or has fewer than three lines, after trimming. Otherwise every line
            // starting with "#Zone" becomes one RoomObject, even when its fields are incomplete.
            bool isSuccess = true;
            if (roomList == null) roomList = new System.Collections.ArrayList();
            // Cleared on every run so that zones from a previous import do not carry over into
            // this one.
            roomList.Clear();
            string RoomDataString = readTxtContextFromTxtFile("zone.txt");
            RoomDataString = RoomDataString.Trim();
            if (RoomDataString != null && RoomDataString != "")
            {
                string[] roomArr = RoomDataString.Split('\n');
                // Three lines is the minimum accepted, for example a #Zone line, one device line
                // and #EndZone. Two lines fail even when they describe a zone.
                if (roomArr != null && roomArr.Length >= 3)
                {
                    for (int i = 0; i < roomArr.Length; i++)
                    {
                        string roomOneRow = roomArr[i];//roomScenario="#Zone*0*客房*'Hotmessage*192.168.5.200*8000*88-11-22-33-44-55*01234567'\n+Zone*1*二楼*'Hotmessage*192.168.5.200*8000*88-11-22-33-44-55*01234567'"
                        if (roomOneRow.StartsWith("#Zone"))
                        {
                            RoomObject roomObj = new RoomObject();
                            // Zone line fields are [1] icon value and [2] name, then optional
                            // hotel IP, port, MAC and password in [3] to [6]. "#Zone*0*Hall" gives
                            // name "Hall" and icon "0" with no hotel data. A line with fewer than
                            // three fields is still added, with name and icon unset.
                            string[] lnArr = roomOneRow.Split('*');
                            if (lnArr != null && lnArr.Length > 2)
                            {
                                roomObj.Room_name = lnArr[2].Replace("\r", "");
                                roomObj.Room_icon_value = lnArr[1].Replace("\r", "");
                                if (lnArr.Length > 3) roomObj.Room_hotel_ip = lnArr[3].Replace("\r", "");
                                if (lnArr.Length > 4) roomObj.Room_hotel_port = lnArr[4].Replace("\r", "");
                                if (lnArr.Length > 5) roomObj.Room_hotel_mac = lnArr[5].Replace("\r", "");
                                if (lnArr.Length > 6) roomObj.Room_hotel_password = lnArr[6].Replace("\r", "");
                            }
                            // The device string is everything between this zone line and the next
                            // "#EndZone", searched in the whole file text. The line itself,
                            // including any trailing carriage return, is the start marker, so two
                            // identical zone lines both receive the first zone's devices.
                            roomObj.Room_devices_string = getAppointedStringValue(RoomDataString, roomOneRow, "#EndZone");
                            roomList.Add(roomObj);
                        }
                    }
                }
                else
                {
                    // With fewer than three lines nothing is added, and the caller skips all
                    // per-zone work.
                    isSuccess = false;
                }
            }
            else
            {
                isSuccess = false;
            }
            return isSuccess;
        }
        #endregion
        #region new data base
        /// <summary>
        /// Creates an empty .mdb in the DataBase folder under the start-up directory, named
        /// DownLoad(stamp).mdb with a 14-digit year-to-second stamp, and makes it clsDataConnect's
        /// connection. newDataBasePath is set even when the file already exists; in that case only
        /// a message is shown, and the connection and tables are left as they were.
        /// </summary>
        private static void newDataBaseConnect()
        {
            // Resolution is one second, so two calls within the same second build the same name
            // and take the already-exists branch.
            string datetime = DateTime.Now.ToString("yyyyMMddHHmmss");
            string DataBasePath = Application.StartupPath + "\\DataBase\\";
            string newMdbFilePath = DataBasePath + "DownLoad(" + datetime + ").mdb";
            newDataBasePath = newMdbFilePath;
            if (File.Exists(newMdbFilePath))
            {
                MessageBox.Show("The database already exists.");
            }
            else
            {
                // The file is created first; then the old connection is closed and the new one is
                // opened with the Jet OLE DB 4.0 provider.
                clsDataConnect.CreateAccessFile(DataBasePath, "DownLoad(" + datetime + ")");
                // Read before the close below, so it still names the project database that was
                // open before the download; nothing here reopens it.
                beforeDownloadDataBasePath = ControlAccessData.openProjectDataBasePath;
                try
                {
                    clsDataConnect.closeDataConnect();
                    // A false result or an exception only shows an error box, and execution
                    // continues to createEmptyTable in either case.
                    if (!clsDataConnect.initDataBase("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + newMdbFilePath, 0))
                    {
                        clsGloba.MessageBoxError(Languages.dataerror, Languages.Errors);
                    }
                }
                catch (Exception ee)
                {
                    clsGloba.MessageBoxError(ee.Message, Languages.Errors);
                }
                // Runs even when opening failed, so the base tables are created on whatever
                // connection clsDataConnect then holds.
                ControlTableObject.createEmptyTable();
                refreshMainIndexMessage = true; 
            }
        }
        /// <summary>
        /// mbd new file
        /// </summary>
        private static void newDataBaseConnect(string filename)
        {
            // Same steps with a caller-chosen prefix: filename "Hotel" gives "Hotel(stamp).mdb" in
            // the same folder.
            string datetime = DateTime.Now.ToString("yyyyMMddHHmmss");
            string DataBasePath = Application.StartupPath + "\\DataBase\\";
            string newMdbFilePath = DataBasePath + filename + "(" + datetime + ").mdb";
            newDataBasePath = newMdbFilePath;
            if (File.Exists(newMdbFilePath))
            {
                MessageBox.Show("The database already exists.");
            }
            else
            {
                clsDataConnect.CreateAccessFile(DataBasePath, filename + "(" + datetime + ")");
                beforeDownloadDataBasePath = ControlAccessData.openProjectDataBasePath;
                try
                {
                    // As in the other overload, the old connection is closed only after the new
                    // file exists.
                    clsDataConnect.closeDataConnect();
                    if (!clsDataConnect.initDataBase("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + newMdbFilePath, 0))
                    {
                        clsGloba.MessageBoxError(Languages.dataerror, Languages.Errors);
                    }
                }
                catch (Exception ee)
                {
                    clsGloba.MessageBoxError(ee.Message, Languages.Errors);
                }
                ControlTableObject.createEmptyTable();
                refreshMainIndexMessage = true;
            }
        }
        #endregion
        #region get xml string Of String
        /// <summary>
        /// 获取文本XML多条语句
        /// </summary>
        /// <param name="sourceStr"></param>
        /// <param name="startStr"></param>
        /// <param name="endStr"></param>
        /// <returns></returns>
        public static string[] getStringArrayOfStr(string sourceStr, string startStr, string endStr)
        {
            // Returns the lines of one section. Split always returns at least one element, so the
            // result is never null. An absent section gives a single empty string, and lines may
            // still end in a carriage return.
            string[] arrayResult = null;
            string getCurString = getAppointedStringValue(sourceStr, startStr, endStr);
            getCurString = getCurString.Trim();
            string[] curArr = getCurString.Split('\n');
            if (curArr != null && curArr.Length > 0) arrayResult = curArr;
            return arrayResult;
        }
        #endregion
        #region 读取配置文件并返回字符串
        /// <summary>
        /// 读取配置文件并返回字符串
        /// </summary>
        /// <param name="txtFileFullPath"></param>
        /// <returns></returns>
        private static string readTxtContextFromTxtFileFullPath(string txtFileFullPath)
        {
            // Reads the whole file through a temporary multiline TextBox and returns its Text; the
            // using block disposes the TextBox. The file is opened with OpenOrCreate, so a path
            // that does not exist is created empty and yields "".
            using (System.Windows.Forms.TextBox tb_Temp = new System.Windows.Forms.TextBox())    //等价于 TextBox tb_Temp;	
            {
                tb_Temp.Multiline = true;                                         //将临时TextBox中的内容设置为 多行
                FileStream fs = new FileStream(txtFileFullPath, FileMode.OpenOrCreate, FileAccess.Read);
                // Encoding.Default is the system ANSI code page, but this StreamReader constructor
                // also honours a byte-order mark. UTF-8 files written by getIPADserverFile are
                // therefore read as UTF-8.
                StreamReader reader = new StreamReader(fs, System.Text.Encoding.Default);
                tb_Temp.AppendText(reader.ReadToEnd());
                reader.Close();
                fs.Close();
                return tb_Temp.Text;
            }
        }
        /// <summary>
        /// Reads the same way as the full-path version, but the name is resolved inside DownZone:
        /// "zone.txt" becomes DownZone\zone.txt. Every text source used by the import is read
        /// through here.
        /// </summary>
        private static string readTxtContextFromTxtFile(string txtFileName)
        {
            string txtFilePath = System.IO.Path.Combine(folderPath_DownZone, txtFileName);
            using (System.Windows.Forms.TextBox tb_Temp = new System.Windows.Forms.TextBox())    //等价于 TextBox tb_Temp;	
            {
                tb_Temp.Multiline = true;                                         //将临时TextBox中的内容设置为 多行

                // A file that was never downloaded, such as a zone without its own text file, is
                // created empty in DownZone and read as "".
                FileStream fs = new FileStream(txtFilePath, FileMode.OpenOrCreate, FileAccess.Read);
                StreamReader reader = new StreamReader(fs, System.Text.Encoding.Default);
                tb_Temp.AppendText(reader.ReadToEnd());
                reader.Close();
                fs.Close();
                return tb_Temp.Text;
            }
        }
        #endregion
        #region Get the appointed string by given start string and end string
        /// <summary>
        /// Get the appointed string by given start string and end string
        /// </summary>
        /// <param name="str"></param>
        /// <param name="startStr"></param>
        /// <param name="endStr"></param>
        /// <returns></returns>
        public static string getAppointedStringValue(string str, string startStr, string endStr)
        {
            // Builds a regex that matches the shortest run of at least one character lying just
            // after startStr and before the next endStr. (?i) ignores case and (?s) lets '.' cross
            // line breaks, and both markers are escaped so '*' and '#' are literal. Example:
            // "#deviceTV*TV\r\nOn,1,2\r\n#Enddevice" with startStr "#deviceTV*TV" returns
            // "\r\nOn,1,2\r\n", which callers then trim.
            string pattern = "(?is)(?<=" + Regex.Escape(startStr) + ").+?(?=" + Regex.Escape(endStr) + ")";
            Regex rg = new Regex(pattern);
            // A failed match gives Value "", never null, which is why callers can call Trim on the
            // result directly. An empty section still returns its line break, and Trim turns that
            // into "". A new Regex is built on every call.
            return rg.Match(str).Value;
        }
        #endregion
        #region pic copy
        /// <summary>
        /// Registers and copies one picture. The name gets ".png" appended and is looked up in
        /// DownZone, and only a non-empty file counts. An existing HomeYingYuan_images row with the
        /// same file name is reused, otherwise a new one is inserted, and picture_id returns that
        /// row's first column or the new id. The file is then copied into the HomeYingYuan_images
        /// folder under the start-up directory. An absent or empty file gives id 0 and copies
        /// nothing.
        /// </summary>
        private static void pictureCopy_HomeTheater(string pictureName, out int picture_id)
        {
            // Replace removes every carriage return in the name, not only the trailing one.
            if (pictureName.EndsWith("\r")) pictureName = pictureName.Replace("\r", "");
            string pic_extendName = pictureName + ".png";
            // The database stores a path relative to the start-up directory: "btn" is recorded as
            // \HomeYingYuan_images\btn.png.
            string path = "\\HomeYingYuan_images\\" + pic_extendName;//数据库保存路径
            string localPath = Path.Combine(folderPath_DownZone, pic_extendName);//正在下载的文件（存放）路径
            if (File.Exists(localPath) == true)//如果该图片文件存在；
            {
                if (new FileInfo(localPath).Length > 0)
                {
                    string sql_select = "select * from HomeYingYuan_images where pic_extendname=?";
                    // A null result is taken to mean no row yet. Otherwise the first column of the
                    // first row is parsed as an int and returned.
                    object[][] data = clsDataConnect.getData(sql_select, pic_extendName);
                    if (data == null)
                    {
                        string sql_picture = "insert into HomeYingYuan_images(pic_name,pic_extendname,pic_path) values(?,?,?)";
                        picture_id = clsDataConnect.getIdentity(sql_picture, "HomeYingYuan_images", pictureName, pic_extendName, path);//保存该图片文件信息到数据库
                    }
                    else
                    {
                        picture_id = int.Parse(data[0][0].ToString());
                    }
                    // The target folder is created on first use, so the copy below never lacks its
                    // directory.
                    string PC_localPath = Application.StartupPath + "\\HomeYingYuan_images";
                    //创建目录
                    if (!Directory.Exists(PC_localPath))
                        Directory.CreateDirectory(PC_localPath);
                    string PC_Path = Path.Combine(PC_localPath, pic_extendName);//正在下载的文件（存放）路径
                    // The copy runs for new and existing rows alike.
                    copyObject.CopyFile(localPath, PC_Path);//将图片文件复制指定的目录
                }
                else
                {
                    picture_id = 0;
                }
            }
            else
            {
                picture_id = 0;
            }
        }
        /// <summary>
        /// Same steps as pictureCopy_HomeTheater, using the Elec_images table and folder;
        /// power-button pictures come through here.
        /// </summary>
        private static void pictureCopy_PowerButton(string pictureName, out int picture_id)
        {
            if (pictureName.EndsWith("\r")) pictureName = pictureName.Replace("\r", "");
            string pic_extendName = pictureName + ".png";
            string path = "\\Elec_images\\" + pic_extendName;//数据库保存路径
            string localPath = Path.Combine(folderPath_DownZone, pic_extendName);//正在下载的文件（存放）路径
            if (File.Exists(localPath) == true)//如果该图片文件存在；
            {
                if (new FileInfo(localPath).Length > 0)
                {
                    string sql_select = "select * from Elec_images where pic_extendname=?";
                    object[][] data = clsDataConnect.getData(sql_select, pic_extendName);
                    if (data == null)
                    {
                        string sql_picture = "insert into Elec_images(pic_name,pic_extendname,pic_path) values(?,?,?)";
                        picture_id = clsDataConnect.getIdentity(sql_picture, "Elec_images", pictureName, pic_extendName, path);//保存该图片文件信息到数据库
                    }
                    else
                    {
                        picture_id = int.Parse(data[0][0].ToString());
                    }
                    string PC_localPath = Application.StartupPath + "\\Elec_images";
                    //创建目录
                    if (!Directory.Exists(PC_localPath))
                        Directory.CreateDirectory(PC_localPath);
                    string PC_Path = Path.Combine(PC_localPath, pic_extendName);//正在下载的文件（存放）路径
                    copyObject.CopyFile(localPath, PC_Path);//将图片文件复制指定的目录
                }
                else
                {
                    picture_id = 0;
                }
            }
            else
            {
                picture_id = 0;
            }
        }
        /// <summary>
        /// Same steps as pictureCopy_HomeTheater, using the ZuHe_logo table and folder; combination
        /// and sub-scene pictures come through here.
        /// </summary>
        private static void pictureCopy_ZuHe(string pictureName, out int picture_id)
        {
            if (pictureName.EndsWith("\r")) pictureName = pictureName.Replace("\r", "");
            string pic_extendName = pictureName + ".png";
            string path = "\\ZuHe_logo\\" + pic_extendName;//数据库保存路径
            string localPath = Path.Combine(folderPath_DownZone, pic_extendName);//正在下载的文件（存放）路径
            if (File.Exists(localPath) == true)//如果该图片文件存在；
            {
                if (new FileInfo(localPath).Length > 0)
                {
                    string sql_select = "select * from ZuHe_logo where pic_extendname=?";
                    object[][] data = clsDataConnect.getData(sql_select, pic_extendName);
                    if (data == null)
                    {
                        string sql_picture = "insert into ZuHe_logo(pic_name,pic_extendname,pic_path) values(?,?,?)";
                        picture_id = clsDataConnect.getIdentity(sql_picture, "ZuHe_logo", pictureName, pic_extendName, path);//保存该图片文件信息到数据库
                    }
                    else
                    {
                        picture_id = int.Parse(data[0][0].ToString());
                    }
                    string PC_localPath = Application.StartupPath + "\\ZuHe_logo";
                    //创建目录
                    if (!Directory.Exists(PC_localPath))
                        Directory.CreateDirectory(PC_localPath);
                    string PC_Path = Path.Combine(PC_localPath, pic_extendName);//正在下载的文件（存放）路径
                    copyObject.CopyFile(localPath, PC_Path);//将图片文件复制指定的目录
                }
                else
                {
                    picture_id = 0;
                }
            }
            else
            {
                picture_id = 0;
            }
        }
        /// <summary>
        /// Same steps as pictureCopy_HomeTheater, using the Scene_images table and folder; scene
        /// pictures come through here.
        /// </summary>
        private static void pictureCopy_Scene(string pictureName, out int picture_id)
        {
            if (pictureName.EndsWith("\r")) pictureName = pictureName.Replace("\r", "");
            string pic_extendName = pictureName + ".png";
            string path = "\\Scene_images\\" + pic_extendName;//数据库保存路径
            string localPath = Path.Combine(folderPath_DownZone, pic_extendName);//正在下载的文件（存放）路径
            if (File.Exists(localPath) == true)//如果该图片文件存在；
            {
                if (new FileInfo(localPath).Length > 0)
                {
                    string sql_select = "select * from Scene_images where pic_extendname=?";
                    object[][] data = clsDataConnect.getData(sql_select, pic_extendName);
                    if (data == null)
                    {
                        string sql_picture = "insert into Scene_images(pic_name,pic_extendname,pic_path) values(?,?,?)";
                        picture_id = clsDataConnect.getIdentity(sql_picture, "Scene_images", pictureName, pic_extendName, path);//保存该图片文件信息到数据库
                    }
                    else
                    {
                        picture_id = int.Parse(data[0][0].ToString());
                    }
                    string PC_localPath = Application.StartupPath + "\\Scene_images";
                    //创建目录
                    if (!Directory.Exists(PC_localPath))
                        Directory.CreateDirectory(PC_localPath);
                    string PC_Path = Path.Combine(PC_localPath, pic_extendName);//正在下载的文件（存放）路径
                    copyObject.CopyFile(localPath, PC_Path);//将图片文件复制指定的目录
                }
                else
                {
                    picture_id = 0;
                }
            }
            else
            {
                picture_id = 0;
            }
        }
        /// <summary>
        /// Same steps as pictureCopy_HomeTheater, using the TV_logo table and folder; TV program
        /// pictures come through here.
        /// </summary>
        private static void pictureCopy_TvPrograms(string pictureName, out int picture_id)
        {
            if (pictureName.EndsWith("\r")) pictureName = pictureName.Replace("\r", "");
            string pic_extendName = pictureName + ".png";
            string path = "\\TV_logo\\" + pic_extendName;//数据库保存路径
            string localPath = Path.Combine(folderPath_DownZone, pic_extendName);//正在下载的文件（存放）路径
            if (File.Exists(localPath) == true)//如果该图片文件存在；
            {
                if (new FileInfo(localPath).Length > 0)
                {
                    string sql_select = "select * from TV_logo where pic_extendname=?";
                    object[][] data = clsDataConnect.getData(sql_select, pic_extendName);
                    if (data == null)
                    {
                        string sql_picture = "insert into TV_logo(pic_name,pic_extendname,pic_path) values(?,?,?)";
                        picture_id = clsDataConnect.getIdentity(sql_picture, "TV_logo", pictureName, pic_extendName, path);//保存该图片文件信息到数据库
                    }
                    else
                    {
                        picture_id = int.Parse(data[0][0].ToString());
                    }
                    string PC_localPath = Application.StartupPath + "\\TV_logo";
                    //创建目录
                    if (!Directory.Exists(PC_localPath))
                        Directory.CreateDirectory(PC_localPath);
                    string PC_Path = Path.Combine(PC_localPath, pic_extendName);//正在下载的文件（存放）路径
                    copyObject.CopyFile(localPath, PC_Path);//将图片文件复制指定的目录
                }
                else
                {
                    picture_id = 0;
                }
            }
            else
            {
                picture_id = 0;
            }
        }
        #endregion
        #region getKaLaOk_cotrltype
        /// <summary>
        /// Maps a karaoke button label to a command name, comparing in lower case. Each test reads
        /// the lowered input rather than the running result, so at most one rule applies, and an
        /// unknown label comes back in its original case. For example, "Vol+" gives "VOL+", "Mic"
        /// and "mac" both give "MIC", and "Echo" stays "Echo".
        /// </summary>
        private static string getKaLaOk_cotrltype(string text)
        {
            string value = text;
            // value already holds the original text, which is why unmatched labels keep their
            // case.
            text = text.ToLower();
            if (text == ("on")) value = "On";
            if (text == ("off")) value = "Off";
            if (text == ("vol-")) value = "VOL-";
            if (text == ("vol+")) value = "VOL+";
            if (text == ("mute")) value = "Mute";
            if (text == ("sound")) value = "Sound";
            if (text == ("acc")) value = "ACC";
            if (text == ("mac")) value = "MIC";
            if (text == ("mic")) value = "MIC";
            if (text == ("ktv")) value = "KTV";
            if (text == ("pc")) value = "PC";
            return value;
        }
        #endregion
        #region getKaLaOk_remark
        /// <summary>
        /// Gives the remark stored beside a mapped karaoke name. It is called with
        /// getKaLaOk_cotrltype's output, so its keys use the mapped spellings and matching is
        /// exact. VOL+, VOL- and KTV map to themselves, and unknown names pass through.
        /// </summary>
        private static string getKaLaOk_remark(string text)
        {
            string value = text;
            if (text == ("On")) value = "开";
            if (text == ("Off")) value = "关";
            if (text == ("VOL-")) value = "VOL-";
            if (text == ("VOL+")) value = "VOL+";
            if (text == ("Mute")) value = "静音";
            if (text == ("Sound")) value = "声道";
            if (text == ("ACC")) value = "伴声";
            if (text == ("MIC")) value = "麦克";
            if (text == ("KTV")) value = "KTV";
            if (text == ("PC")) value = "电脑";
            return value;
        }
        #endregion
        #region get232Player_cotrltype
        /// <summary>
        /// Maps the Chinese button labels of the sectioned player to command names with exact
        /// matching. DVD, MP3, Radio and AUX map to themselves, and anything else is returned as it
        /// is.
        /// </summary>
        private static string get232Player_cotrltype(string text)
        {
            string value = text;
            if (text == ("声加")) value = "VOL+";
            if (text == ("声减")) value = "VOL-";
            if (text == ("停")) value = "Stop";
            if (text == ("暂停")) value = "Pause";
            if (text == ("播放")) value = "Play";
            if (text == ("上曲")) value = "Last";
            if (text == ("下曲")) value = "Next";
            if (text == ("关")) value = "Off";
            if (text == ("开")) value = "On";
            if (text == ("DVD")) value = "DVD";
            if (text == ("MP3")) value = "MP3";
            if (text == ("Radio")) value = "Radio";
            if (text == ("AUX")) value = "AUX";
            return value;
        }
        #endregion
        #region getProjector_cotrltype
        /// <summary>
        /// Lowers the input, then maps English and Chinese labels to command names; lowering leaves
        /// the Chinese keys unaffected. Some outputs differ from their keys: "source" gives "Screen
        /// Stop", "open" gives "On" and "close" gives "Off".
        /// </summary>
        private static string getProjector_cotrltype(string text)
        {
            string value = text;
            text = text.ToLower();
            if (text == ("menu")) value = "Menu";
            if (text == ("电脑")) value = "PC";
            if (text == ("自动")) value = "Auto";
            if (text == ("exit")) value = "Exit";
            if (text == ("上升")) value = "Rose";
            if (text == ("下降")) value = "Drop";
            if (text == ("up")) value = "Up";
            if (text == ("down")) value = "Down";
            if (text == ("left")) value = "Left";
            if (text == ("right")) value = "Right";
            if (text == ("ok")) value = "OK";
            if (text == ("ezoom+")) value = "EZoom+";
            if (text == ("ezoom-")) value = "EZoom-";
            if (text == ("高清")) value = "HD";
            if (text == ("视频")) value = "Video";
            if (text == ("source")) value = "Screen Stop";
            if (text == ("影幕升")) value = "Screen Up";
            if (text == ("影幕降")) value = "Screen Down";
            if (text == ("open")) value = "On";
            if (text == ("close")) value = "Off";
            if (text == ("停止")) value = "Stop";
            if (text == ("contrast")) value = "Contrast";
            if (text == ("brightness")) value = "Brightness";
            if (text == ("mode")) value = "Mode";
            if (text == ("16:9")) value = "16:9";
            if (text == ("4:3")) value = "4:3";
            return value;
        }
        /// <summary>
        /// Gives the remark for a mapped projector name, matched exactly. "Screen Stop" gives
        /// "Source", "On" gives "Open" and "Off" gives "Close". Chinese labels are returned for PC,
        /// Auto, Rose, Drop, HD, Video, the two screen moves and Stop.
        /// </summary>
        private static string getProjector_remark(string text)//getTYJ_remark
        {
            string value = text;
            if (text == ("PC")) value = "电脑";
            if (text == ("Auto")) value = "自动";
            if (text == ("Rose")) value = "上升";
            if (text == ("Drop")) value = "下降";
            if (text == ("HD")) value = "高清";
            if (text == ("Video")) value = "视频";
            if (text == ("Screen Stop")) value = "Source";
            if (text == ("Screen Up")) value = "影幕升";
            if (text == ("Screen Down")) value = "影幕降";
            if (text == ("On")) value = "Open";
            if (text == ("Off")) value = "Close";
            if (text == ("Stop")) value = "停止";
            return value;
        }


        #endregion
        #region getHDPlayer_cotrltype
        /// <summary>
        /// Maps HD player buttons after lowering the input. Spaced and unspaced spellings give the
        /// same command: "media source" and "msource" both give "Input", and "nextone" and "onone"
        /// give "Next" and "Last".
        /// </summary>
        private static string getHDPlayer_cotrltype(string text)
        {
            string value = text;
            text = text.ToLower();
            if (text == ("up")) value = "Up";
            if (text == ("down")) value = "Down";
            if (text == ("left")) value = "Left";
            if (text == ("right")) value = "Right";
            if (text == ("ok")) value = "OK";
            if (text == ("nextone")) value = "Next";
            if (text == ("onone")) value = "Last";
            if (text == ("quickbackward")) value = "Rewind";
            if (text == ("quick backward")) value = "Rewind";
            if (text == ("quickforward")) value = "Fast";
            if (text == ("quick forward")) value = "Fast";
            if (text == ("play")) value = "Play";
            if (text == ("vol+")) value = "VOL+";
            if (text == ("mute")) value = "Mute";
            if (text == ("vol-")) value = "VOL-";
            if (text == ("开")) value = "On";
            if (text == ("关")) value = "Off";
            if (text == ("return")) value = "Return";
            if (text == ("menu")) value = "Menu";
            if (text == ("lr")) value = "Sound";
            if (text == ("word")) value = "Subtitle";
            if (text == ("io")) value = "Out";
            if (text == ("stop")) value = "Stop";
            if (text == ("set")) value = "Set";
            if (text == ("pause")) value = "Pause";
            if (text == ("media")) value = "Media";
            if (text == ("msource")) value = "Input";
            if (text == ("media source")) value = "Input";
            return value;
        }
        /// <summary>
        /// Gives the remark for a mapped HD player command, matched exactly. Several remarks
        /// restore the file's spelling: "Input" gives "Media Source", "Sound" gives "LR" and "Out"
        /// gives "IO".
        /// </summary>
        private static string getHDPlayer_remark(string text)
        {
            string value = text;
            if (text == ("Rewind")) value = "Quick Backward";
            if (text == ("Fast")) value = "Quick Forward";
            if (text == ("On")) value = "开";
            if (text == ("Off")) value = "关";
            if (text == ("Sound")) value = "LR";
            if (text == ("Subtitle")) value = "Word";
            if (text == ("Out")) value = "IO";
            if (text == ("Input")) value = "Media Source";
            return value;
        }


        #endregion
        #region getTvSatellite_tvName
        /// <summary>
        /// Exact-case mapping for satellite buttons. Upper-case "ON" and "OFF" are recognised, as
        /// are the lower-case forms of the others, so "on" or "Ch+" pass through unchanged.
        /// </summary>
        private static string getTvSatellite_tvName(string text)
        {
            string value = text;
            if (text == ("ON")) value = "On";
            if (text == ("OFF")) value = "Off";
            if (text == ("ch+")) value = "CH+";
            if (text == ("ch-")) value = "CH-";
            if (text == ("vol+")) value = "VOL+";
            if (text == ("vol-")) value = "VOL-";
            if (text == ("left")) value = "Left";
            if (text == ("right")) value = "Right";
            if (text == ("ok")) value = "OK";
            return value;
        }
        #endregion
        #region getTv_cotrltype
        /// <summary>
        /// Exact-case mapping for TV button names, with no lowering. "menu" gives "Menu", but
        /// "MENU" stays "MENU". The "3D" rule maps a value to itself.
        /// </summary>
        private static string getTv_cotrltype(string text)
        {
            string value = text;
            if (text == ("menu")) value = "Menu";
            if (text == ("info")) value = "Info";
            if (text == ("input")) value = "Input";
            if (text == ("source")) value = "Source";
            if (text == ("recall")) value = "Recall";
            if (text == ("aspect")) value = "Aspect";
            if (text == ("mute")) value = "Mute";
            if (text == ("cancel")) value = "Cancel";
            if (text == ("return")) value = "Return";
            if (text == ("ch+")) value = "CH+";
            if (text == ("ch-")) value = "CH-";
            if (text == ("vol+")) value = "VOL+";
            if (text == ("vol-")) value = "VOL-";
            if (text == ("up")) value = "Up";
            if (text == ("down")) value = "Down";
            if (text == ("left")) value = "Left";
            if (text == ("right")) value = "Right";
            if (text == ("ok")) value = "OK";
            if (text == ("3D")) value = "3D";
            return value;
        }
        #endregion
        #region getDVD_cotrltype
        /// <summary>
        /// Exact-case DVD mapping. Labels already in the output spelling pass through, so "Play"
        /// and "play" both end as "Play".
        /// </summary>
        private static string getDVD_cotrltype(string text)
        {
            string value = text;
            if (text == ("nextone")) value = "Next";
            if (text == ("onone")) value = "Last";
            if (text == ("rewind")) value = "Rewind";
            if (text == ("fast")) value = "Fast";
            if (text == ("play")) value = "Play";
            if (text == ("mute")) value = "Mute";
            if (text == ("开")) value = "On";
            if (text == ("关")) value = "Off";
            if (text == ("return")) value = "Return";
            if (text == ("menu")) value = "Menu";
            if (text == ("sound")) value = "Sound";
            if (text == ("subtitle")) value = "Subtitle";
            if (text == ("out")) value = "Out";
            if (text == ("stop")) value = "Stop";
            if (text == ("vol+")) value = "VOL+";
            if (text == ("vol-")) value = "VOL-";
            if (text == ("up")) value = "Up";
            if (text == ("down")) value = "Down";
            if (text == ("left")) value = "Left";
            if (text == ("right")) value = "Right";
            if (text == ("ok")) value = "OK";
            return value;

        }
        /// <summary>
        /// Gives the remark for a DVD command. Only On and Off, with either case of the first
        /// letter, get Chinese labels; everything else is its own remark.
        /// </summary>
        private static string getDVD_remark(string text)
        {
            string value = text;
            if (text == ("On")) value = "开";
            if (text == ("Off")) value = "关";
            if (text == ("on")) value = "开";
            if (text == ("off")) value = "关";
            return value;
        } //getDVD_remark
        #endregion
        #region getPA_cotrltype
        /// <summary>
        /// Lowers the input, then maps amplifier labels. The Chinese keys are unaffected by
        /// lowering, and "navigation", "dvd", "cd", "tv" and "mode" get their display spellings.
        /// </summary>
        private static string getPA_cotrltype(string text)
        {
            string value = text;
            text = text.ToLower();
            if (text == ("vol+")) value = "VOL+";
            if (text == ("vol-")) value = "VOL-";
            if (text == ("静音")) value = "Mute";
            if (text == ("声道")) value = "Sound";
            if (text == ("开")) value = "On";
            if (text == ("关")) value = "Off";
            if (text == ("navigation")) value = "Navigation";
            if (text == ("dvd")) value = "DVD";
            if (text == ("cd")) value = "CD";
            if (text == ("tv")) value = "TV";
            if (text == ("mode")) value = "Mode";
            return value;
        }
        /// <summary>
        /// Gives Chinese remarks for the four mapped amplifier names Mute, Sound, On and Off; any
        /// other name is its own remark.
        /// </summary>
        private static string getPA_remark(string text)
        {
            string value = text;
            if (text == ("Mute")) value = "静音";
            if (text == ("Sound")) value = "声道";
            if (text == ("On")) value = "开";
            if (text == ("Off")) value = "关";
            return value;
        }//getPA_remark
        #endregion
        #region getMedia_multiName
        /// <summary>
        /// Unlike the other mappers, this returns null for any label not listed, which makes the
        /// multimedia case drop the row and its actions. Because the input is lowered, "OK", "Ok"
        /// and "ok" all give "OK". The alternative spellings map to the same outputs as their
        /// English forms: "shunxu" and "order" both give "Order".
        /// </summary>
        private static string getMedia_multiName(string text)
        {
            string value = null;
            text = text.ToLower();
            if (text == "ok") value = "OK";
            if (text == "up") value = "Up";
            if (text == "down") value = "Down";
            if (text == "left") value = "Left";
            if (text == "right") value = "Right";
            if (text == "return") value = "Return";
            if (text == "on") value = "On";
            if (text == "off") value = "Off";
            if (text == "onone") value = "Last";
            if (text == "last") value = "Last";
            if (text == "play") value = "Play";
            if (text == "nextone") value = "Next";
            if (text == "next") value = "Next";
            if (text == "rewind") value = "Rewind";
            if (text == "stop") value = "Stop";
            if (text == "fast") value = "Fast";
            if (text == "xunhuan") value = "Cycle List";
            if (text == "cycle list") value = "Cycle List";
            if (text == "suiji") value = "Repeat Once";
            if (text == "repeat once") value = "Repeat Once";
            if (text == "shunxu") value = "Order";
            if (text == "order") value = "Order";
            if (text == "vol+") value = "VOL+";
            if (text == "mute") value = "Mute";
            if (text == "vol-") value = "VOL-";
            return value;
        }
        #endregion
        #region getTv_remarks
        /// <summary>
        /// Called with getTv_cotrltype's output and matched exactly. Digit keys such as "5#" give
        /// "5", "Cancel" gives "Exit", and the two Chinese keys give "On" and "Off"; any other name
        /// is its own remark.
        /// </summary>
        private static string getTv_remarks(string text)
        {
            string value = text;
            if (text == ("开")) value = "On";
            if (text == ("关")) value = "Off";
            if (text == ("menu")) value = "Menu";
            if (text == ("info")) value = "Info";
            if (text == ("input")) value = "Input";
            if (text == ("source")) value = "Source";
            if (text == ("recall")) value = "Recall";
            if (text == ("aspect")) value = "Aspect";
            if (text == ("mute")) value = "Mute";
            if (text == ("Cancel")) value = "Exit";
            if (text == ("1#")) value = "1";
            if (text == ("2#")) value = "2";
            if (text == ("3#")) value = "3";
            if (text == ("4#")) value = "4";
            if (text == ("5#")) value = "5";
            if (text == ("6#")) value = "6";
            if (text == ("7#")) value = "7";
            if (text == ("8#")) value = "8";
            if (text == ("9#")) value = "9";
            if (text == ("切换")) value = "Change";
            if (text == ("0#")) value = "0";
            if (text == ("return")) value = "Return";
            if (text == ("ch+")) value = "CH+";
            if (text == ("ch-")) value = "CH-";
            if (text == ("vol+")) value = "VOL+";
            if (text == ("vol-")) value = "VOL-";
            if (text == ("up")) value = "Up";
            if (text == ("down")) value = "Down";
            if (text == ("left")) value = "Left";
            if (text == ("right")) value = "Right";
            if (text == ("ok")) value = "OK";
            if (text == ("3D")) value = "3D";
            return value;
        }
        #endregion

        #region getProgramIDwithName
        /// <summary>
        /// Looks up a program by exact listName in this zone's tvshowName table and returns the
        /// first column of the first row, parsed as an int, or 0 when the query returns null. With
        /// duplicate program names, the first row returned wins.
        /// </summary>
        private static int getProgramIDwithName(string proName, string room_id)
        {
            int proID = 0;
            // The zone id is formatted into the table name, and the program name is bound to the
            // single placeholder.
            string getP = string.Format("select * from tvshowName{0} where listName=?", room_id);
            object[][] ID_1 = clsDataConnect.getData(getP, proName);
            if (ID_1 != null) proID = int.Parse(ID_1[0][0].ToString());
            return proID;
        }
        #endregion



    }
}
