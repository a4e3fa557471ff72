/*
 * Imports an exported project folder of text files into a newly created Access database.
 * isCorrectZoneFolder checks that a folder holds a usable zone.txt and adds up a progress total.
 * startProcessingDataChange creates and opens a timestamped .mdb, then reads every file from
 * selectFolderPath_Import. Each room becomes an sZone row, and its identity is the numeric suffix
 * of the per-room tables that dataDeviceInfo builds from the room's own text file. Blocks are cut
 * out by getAppointedStringValue between a '#...' header and '#Enddevice', split on newlines and
 * commas, and written through toSqlText and toSqlNumber. Static fields carry the folder, the image
 * source mode and the progress counters from call to call.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Text;
using System.IO;
using System.Net.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Web;
using System.Management;
using System.Runtime.InteropServices;

using System.Windows.Forms;

using ADOX;

namespace EditLorlarix
{
    /// <summary>
    /// Every member is static and all state lives in the static fields below. Those fields keep
    /// their values from one import to the next and are shared by anything that calls in, so two
    /// imports running together would share roomList and both progress counters.
    /// </summary>
    class ImportDataHelp
    {
        /// <summary>
        /// Progress total built by isCorrectZoneFolder: one per device entry, one per room, and one
        /// each for a non-empty RENVETOAccess.txt and SecurityLockPWD.txt. It is only ever added to
        /// in this class, so it must be set back to zero before a folder is checked again. Example:
        /// two rooms with 3 and 2 devices plus a non-empty RENVETOAccess.txt gives 3 + 2 + 2 + 1 =
        /// 8.
        /// </summary>
        public static int countImportData_Number = 0;
        /// <summary>
        /// Progress so far, advanced in step with the total above. dataDeviceInfo adds one per
        /// device, processDataChangeBegin one per room, and localSettingDataChange and
        /// menJinDataChange one each when their file exists with a length above zero. It is never
        /// reset here, so it must be zeroed before an import starts.
        /// </summary>
        public static int curImportProgress_number = 0;
        /// <summary>
        /// Rooms parsed from zone.txt by dataRoomInformation, which creates the list on first use
        /// and clears it on every call. processDataChangeBegin walks it in file order, so sZone
        /// identities follow the order of the '#Zone' lines.
        /// </summary>
        private static ArrayList roomList = null;
        /// <summary>
        /// Image source mode for every pictureCopy_ method. With 1, images are read from a folder
        /// that sits beside the import folder, named after the image table (for example
        /// Scene_images in the import folder's parent). Any other value reads them straight from
        /// the import folder.
        /// </summary>
        public static int fromExeFolder_Or_ExportBackUpFolder = 0;
        public static int openDataBase_Import_or_Before = 0;
        /// <summary>
        /// Full path of the .mdb built by newDataBaseConnect. It is assigned before the file is
        /// created, so it still names the intended new database even when creating or opening that
        /// file later fails.
        /// </summary>
        public static string newDataBasePath_Import = "";
        /// <summary>
        /// Holds ControlAccessData.openProjectDataBasePath as it was just before the connection
        /// switches to the new database, so the previously open project path stays known after the
        /// import.
        /// </summary>
        public static string beforeDownloadDataBasePath_Import = "";
        /// <summary>
        /// Folder that every import text file and image is read from. readTxtContextFromTxtFile,
        /// the progress checks and the picture copies all combine file names with it, so it must
        /// point at the export folder before startProcessingDataChange runs. isCorrectZoneFolder
        /// does not use it and takes its folder as an argument instead.
        /// </summary>
        public static string selectFolderPath_Import = "";

        /// <summary>
        /// Turns an exported fan-speed label into the Chinese label stored in airmode. The
        /// comparisons are exact and case-sensitive, and any other text, including an empty string,
        /// comes back unchanged. For example 'High-wind' becomes '高风', but 'high-wind' is returned
        /// as it is.
        /// </summary>
        public static string getAirWindString(string windStr)
        {
            string result = windStr;
            if (windStr == "Auto") result = "自动";
            if (windStr == "High-wind") result = "高风";
            if (windStr == "Medium-wind") result = "中风";
            if (windStr == "Low-wind") result = "低风";
            return result;
        }
        /// <summary>
        /// Creates the folder when it is absent; Directory.CreateDirectory also creates any missing
        /// parent folders. Any exception, such as a malformed path or missing rights, is caught and
        /// dropped, so a caller that needs the folder has to check Directory.Exists itself.
        /// </summary>
        public static void folderCreateDownZone(string folderPath)
        {
            try
            {
                if (!Directory.Exists(folderPath)) //判断目的地文件夹是否存在
                {
                    Directory.CreateDirectory(folderPath); //不存在则创建
                }
            }
            catch { }
        }
        /// <summary>
        /// Deletes the folder and everything under it, because recursive is true. A missing folder
        /// or a locked file raises inside the try and is caught, so the call returns quietly either
        /// way. A failure partway through can leave part of the tree in place.
        /// </summary>
        public static void folderDeleteDownZone(string folderPath)
        {
            try
            {
               Directory.Delete(folderPath, true); //这个文件夹不是空的，删除
            }
            catch { }
        }
        /// <summary>
        /// Decides whether a folder looks like a zone export and, as a side effect, adds to
        /// countImportData_Number. It needs zone.txt with at least three lines after trimming.
        /// Every line starting with '#Zone' then counts as a room, and the '*'-separated entries of
        /// that room's block up to '#EndZone' count as devices. A missing, empty or short file
        /// returns false and adds nothing.
        /// </summary>
        public static bool isCorrectZoneFolder(string checkFolderPath)
        {
            bool result = true;
            //查找zone.txt
            string zoneFilePath = Path.Combine(checkFolderPath, "zone.txt");
            if (File.Exists(zoneFilePath))
            {
                // The full-path reader is used because the folder under test arrives as an
                // argument rather than through selectFolderPath_Import. That reader is reached
                // only after File.Exists succeeds.
                string textAllData = readTxtContextFromTxtFileFullPath(zoneFilePath);
                // Trim removes leading and trailing spaces and line breaks, so a file holding only
                // blank lines becomes empty and fails the next test.
                textAllData = textAllData.Trim();
                if (textAllData != null && textAllData != "")
                {
                    // Lines are split on '\n' alone, so in CRLF files each line keeps its trailing
                    // '\r'. That '\r' stays part of stit, and it is matched literally when stit is
                    // used below as the start marker of the room block.
                    string[] strs1 = textAllData.Split('\n');
                    // Three lines is the minimum accepted, for example a '#Zone' header, one
                    // device line and '#EndZone'. Fewer lines return false without counting
                    // anything.
                    if (strs1 != null && strs1.Length >= 3)
                    {
                        //是zone导出目录,检测数据结果
                        result = true;
                        int rNum = 0;
                        for (int cal = 0; cal < strs1.Length; cal++)
                        {
                            string stit = strs1[cal];
                            if (stit.StartsWith("#Zone"))
                            {
                                rNum++;
                                // Takes the text from just after this header line up to the first
                                // '#EndZone' that follows it, which is the room's device list. The
                                // whole header line is the start marker, so two rooms with
                                // identical header lines would both read the first room's block.
                                string devString = getAppointedStringValue(textAllData, stit, "#EndZone");
                                devString = devString.Trim();
                                // Devices are separated by '*', and an entry such as 'Lamp/2'
                                // holds a display name and a device type. Trimming first stops the
                                // line breaks around the block from forming empty entries at
                                // either end.
                                string[] devArray = devString.Split('*');
                                // An empty block splits into a single empty string, and the
                                // devArray[0] test keeps that from being counted. Example:
                                // 'TV/1*Lamp/2' adds 2.
                                if (devArray != null && devArray.Length > 0 && devArray[0] != "") countImportData_Number = countImportData_Number + devArray.Length;
                            }
                        }
                        //RENVETOAccess.txt--门禁数据
                        string DoorLockDataPath = Path.Combine(checkFolderPath, "RENVETOAccess.txt");
                        //SecurityLockPWD.txt--安防密码设置
                        string securityPassWordPath = Path.Combine(checkFolderPath, "SecurityLockPWD.txt");
                        //每个房间一格，processDataChangeBegin每处理完一个房间加一
                        countImportData_Number = countImportData_Number + rNum;
                        // One extra step for a non-empty access file, matching the increment at
                        // the end of menJinDataChange. A zero-length file counts on neither side.
                        if (File.Exists(DoorLockDataPath) && (new FileInfo(DoorLockDataPath).Length > 0)) countImportData_Number++;
                        // One extra step for a non-empty password file, matching the increment at
                        // the end of localSettingDataChange, which uses the same existence and
                        // length test.
                        if (File.Exists(securityPassWordPath) && (new FileInfo(securityPassWordPath).Length > 0)) countImportData_Number++;
                    }
                    else
                    {
                        result = false;
                    }
                }
                else
                {
                    result = false;
                } 
            }
            else
            {
                result = false;
            }
            return result;
        }
        /// <summary>
        /// Entry point of the import. It builds and opens the new database, then fills it. If the
        /// database cannot be created or opened, nothing is read and false is returned. Otherwise
        /// the result of processDataChangeBegin is returned, and the open connection stays on the
        /// new database.
        /// </summary>
        public static bool startProcessingDataChange()
        {
            //1新建数据库，打不开新数据库就不导入
            if (!newDataBaseConnect()) return false;
            //2处理数据发生
            return processDataChangeBegin();
        }
        /// <summary>
        /// Walks every room from zone.txt and writes its rows, then imports the local settings and
        /// the access data. The room's sZone identity is the key: it is the sZone_ID of device and
        /// voice rows and the numeric suffix of every per-room table. For example, identity 7 gives
        /// tables such as zoneHotelMessage7, light7 and tv7. The value returned is the last
        /// dataDeviceInfo result, or the dataRoomInformation result when no device runs.
        /// </summary>
        static bool processDataChangeBegin()
        {
            bool result = true;
            //1房间列表的持有
            result = dataRoomInformation();
            if (roomList != null && roomList.Count > 0)
            {
                //2房间语音列表持有
                string roomVoiceString = readTxtContextFromTxtFile("VoiceControl.txt");
                roomVoiceString = roomVoiceString.Trim();

                foreach (RoomObject trit in roomList)
                {
                    //处理每一个房间的数据
                    int roomIdentity = 0;
                    //sZone表
                    string roomSqlStr = string.Format("insert into sZone(zoneName,backimage) values('{0}','{1}')", toSqlText(trit.Room_name), toSqlText(trit.Room_icon_value));
                    // Inserts the room and returns the new identity that ties everything below to
                    // this room. toSqlText doubles single quotes, so a room name such as It's
                    // still forms a valid quoted literal.
                    roomIdentity = clsDataConnect.getIdentity(roomSqlStr, "sZone");
                    // Room_devices_string is never null for rooms built by dataRoomInformation,
                    // because getAppointedStringValue returns an empty string when nothing
                    // matches.
                    if (trit.Room_devices_string != null && trit.Room_devices_string != "\n")
                    {
                        // The device block still carries the line breaks that followed the header
                        // and preceded '#EndZone'. Trim removes them before the split on '*'.
                        string deviceString = trit.Room_devices_string; deviceString = deviceString.Trim();
                        string[] onlineDeviceStrs = deviceString.Split('*');
                        //cDeviceOrder表
                        if (onlineDeviceStrs != null && onlineDeviceStrs.Length > 0)
                        {
                            // The loop index plus one becomes cDevice_orderNum, so devices are
                            // numbered from 1 in the order they appear in zone.txt.
                            for (int dev = 0; dev < onlineDeviceStrs.Length; dev++)
                            {
                                string strTit = onlineDeviceStrs[dev];
                                // Defaults apply when an entry lacks a part. 'Lamp' alone gives
                                // name 'Lamp' and type '0', which matches no case in
                                // dataDeviceInfo, so that device only advances progress.
                                string disPlayName = "Null"; string cidValue = "0";//显示名称-Devcie编号
                                string[] strTitVal = strTit.Split('/');
                                if (strTitVal != null && strTitVal.Length > 0) disPlayName = strTitVal[0];
                                if (strTitVal != null && strTitVal.Length > 1) cidValue = strTitVal[1];
                                // The type goes through toSqlNumber, so a non-numeric type is
                                // stored as NULL in cDevice_cid. The raw text, not the converted
                                // value, is what selects the switch case in dataDeviceInfo.
                                string deviceSqlStr = string.Format("insert into cDeviceOrder(cDevice_Name,cDevice_cid,cDevice_orderNum,sZone_ID) values('{0}',{1},{2},{3})",
                                    toSqlText(disPlayName), toSqlNumber(cidValue), dev + 1, roomIdentity);
                                // After the order row is written, dataDeviceInfo creates this
                                // device's per-room tables. The room name locates the room's text
                                // file and the display name picks the device's own block inside
                                // it. Its return value overwrites result, so only the last
                                // device's value survives.
                                clsDataConnect.ExceSql(deviceSqlStr);
                                //----------------------每个设备的CTL数据块-------------------------
                                result = dataDeviceInfo(trit.Room_name, roomIdentity.ToString(), disPlayName, cidValue);
                            }
                        }
                        
                    }
                    //hotelControl数据
                    if (trit.Room_hotel_port != null && trit.Room_hotel_password != "")
                    {
                        // Hotel control data goes into a table named zoneHotelMessage plus the
                        // room identity. It is created only when the test above passes, so rooms
                        // that fail it have no such table.
                        string hotelTableSql = string.Format("create table zoneHotelMessage{0}(ID AutoIncrement not null primary key,IPvalue string, Portvalue string,MACvalue string,PASSvalue string)", roomIdentity);
                        clsDataConnect.ExceSql(hotelTableSql);
                        string sqling = String.Format("insert into zoneHotelMessage{0}(IPvalue,Portvalue,MACvalue,PASSvalue) values('{1}','{2}','{3}','{4}')", roomIdentity,
                            toSqlText(trit.Room_hotel_ip), toSqlText(trit.Room_hotel_port), toSqlText(trit.Room_hotel_mac), toSqlText(trit.Room_hotel_password));
                        clsDataConnect.ExceSql(sqling);
                    }
                    // An empty or whitespace-only VoiceControl.txt skips both voice blocks for
                    // every room.
                    if (roomVoiceString != null && roomVoiceString != "\n" && roomVoiceString != "")
                    {
                        //房间语音控制
                        string activieString = getAppointedStringValue(roomVoiceString, "#deviceVoiceName*二级语音*" + trit.Room_name, "#Enddevice");
                        // Each room's commands sit in a block headed '#deviceVoiceName*二级语音*' plus
                        // the room name. The match ignores case and takes the first such header in
                        // the file.
                        activieString = activieString.Trim();
                        if (activieString != null && activieString != "\n" && activieString != "")
                        {
                            // One voice command per line, shaped 'name|target*target*...'. A line
                            // without '|' leaves voiceName empty and writes nothing.
                            string[] floorCtls = activieString.Split('\n');
                            foreach (string fOnec in floorCtls)
                            {
                                string[] oneObj = fOnec.Split('|');
                                string voiceName = ""; string voiceObs = "";
                                // Only the first two '|' parts are used. For example 'Lights
                                // on|1,20,89,1,100' gives the name 'Lights on' and one target.
                                if (oneObj.Length > 1) { voiceName = oneObj[0]; voiceObs = oneObj[1]; }
                                int vId = 0;
                                if (voiceName != "")
                                {
                                    // The command name is stored with the room identity, so the
                                    // same name can exist in several rooms.
                                    string voiceSql = string.Format("insert into yuyinName(yuyinName,sZoneID) values('{0}',{1})", toSqlText(voiceName), roomIdentity);
                                    // The yuyinName identity is written as yuyinid on every
                                    // yuyinDevice row that follows, linking each target back to
                                    // this command.
                                    vId = clsDataConnect.getIdentity(voiceSql, "yuyinName");
                                    // '0,0,0,0,0' marks a command with no targets, so only its
                                    // name row is written. Any other text is split on '*' into
                                    // separate targets.
                                    if (voiceObs != "0,0,0,0,0")
                                    {
                                        foreach (string ojOnec in voiceObs.Split('*'))
                                        {
                                            // Target fields are SubNet, Devid, dtype, object1 and
                                            // object2 in that order. Missing fields stay '0', and
                                            // the stray '\r' that CRLF files leave is stripped
                                            // from each field.
                                            string[] ojSub = ojOnec.Split(','); string snet = "0"; string devid = "0"; string dtype = "0";
                                            string object1 = "0"; string object2 = "0"; string param1 = "0"; string param2 = "0";
                                            if (ojSub != null && ojSub.Length > 0) snet = ojSub[0].Replace("\r", "");
                                            if (ojSub != null && ojSub.Length > 1) devid = ojSub[1].Replace("\r", "");
                                            if (ojSub != null && ojSub.Length > 2) dtype = ojSub[2].Replace("\r", "");
                                            if (ojSub != null && ojSub.Length > 3) object1 = ojSub[3].Replace("\r", "");
                                            if (ojSub != null && ojSub.Length > 4) object2 = ojSub[4].Replace("\r", "");
                                            if (ojSub != null && ojSub.Length > 5) param1 = ojSub[5].Replace("\r", "");
                                            if (ojSub != null && ojSub.Length > 6) param2 = ojSub[6].Replace("\r", "");

                                            // Every numeric field goes through toSqlNumber, so a
                                            // field such as 'x' is written as the SQL NULL keyword
                                            // rather than as raw text inside the statement.
                                            string voiceObsSql = string.Format("insert into yuyinDevice(SubNet,Devid,dtype,object1,object2,yuyinid,sZoneID) values({0},{1},{2},{3},{4},{5},{6})", toSqlNumber(snet), toSqlNumber(devid), toSqlNumber(dtype), toSqlNumber(object1), toSqlNumber(object2), vId, roomIdentity);
                                            clsDataConnect.ExceSql(voiceObsSql);
                                        }
                                    }
                                }
                            }
                        }
                        //房间语音-失败保护
                        string activieFailString = getAppointedStringValue(roomVoiceString, "#deviceVoiceName*FAILED*" + trit.Room_name, "#Enddevice");
                        // A second, optional block per room, headed '#deviceVoiceName*FAILED*'
                        // plus the room name. Only when it has content is a RoomVoiceFailObject
                        // table created for this room and filled with one row per line.
                        activieFailString = activieFailString.Trim();
                        if (activieFailString != null && activieFailString != "\n" && activieFailString != "")
                        {
                            {
                                // Per-room table named RoomVoiceFailObject plus the room identity.
                                // Because it is created only when the block is non-empty, rooms
                                // without such a block have no table.
                                string voicSql = string.Format("create table RoomVoiceFailObject{0}(ID AutoIncrement not null primary key,SubNet int not null default 0, Devid int not null default 0,dtype int not null default 0,object1 int not null default 0,object2 int not null default 0,object3 int not null default 0,remark memo)", roomIdentity);
                                clsDataConnect.ExceSql(voicSql);
                                // Unlike the command block, each line here is a single target made
                                // of comma fields with no name. The same positional layout
                                // applies: SubNet, Devid, dtype, object1, object2.
                                foreach (string ojOnec in activieFailString.Split('\n'))
                                {
                                    string[] ojSub = ojOnec.Split(','); string snet = "0"; string devid = "0"; string dtype = "0";
                                    string object1 = "0"; string object2 = "0"; string param1 = "0"; string param2 = "0";
                                    if (ojSub != null && ojSub.Length > 0) snet = ojSub[0].Replace("\r", "");
                                    if (ojSub != null && ojSub.Length > 1) devid = ojSub[1].Replace("\r", "");
                                    if (ojSub != null && ojSub.Length > 2) dtype = ojSub[2].Replace("\r", "");
                                    if (ojSub != null && ojSub.Length > 3) object1 = ojSub[3].Replace("\r", "");
                                    if (ojSub != null && ojSub.Length > 4) object2 = ojSub[4].Replace("\r", "");
                                    if (ojSub != null && ojSub.Length > 5) param1 = ojSub[5].Replace("\r", "");
                                    if (ojSub != null && ojSub.Length > 6) param2 = ojSub[6].Replace("\r", "");

                                    string voiceObsSql = string.Format("insert into RoomVoiceFailObject{0}(SubNet,Devid,dtype,object1,object2) values({1},{2},{3},{4},{5})", roomIdentity, 
                                        toSqlNumber(snet), toSqlNumber(devid), toSqlNumber(dtype), toSqlNumber(object1), toSqlNumber(object2));
                                    clsDataConnect.ExceSql(voiceObsSql);
                                }
                            }
                           
                        }
                    }
                    //房间温度数据
                    string room_fileName = trit.Room_name + ".txt";
                    // Each room has its own text file named after the room; for example, room
                    // 'Kitchen' reads Kitchen.txt from the import folder. A missing file reads as
                    // empty, which skips the temperature row.
                    string allString = readTxtContextFromTxtFile(room_fileName);
                    allString = allString.Trim();
                    if (allString != null && allString != "\n" && allString != "")
                    {
                        //处理设备的订阅模式
                        string subScribeString = getAppointedStringValue(allString, "#deviceTemp*RoomTemperature", "#Enddevice");
                        // Lines have the form 'type,display,subnet,device,channel'. Type 1 fills
                        // the indoor fields and type 2 the outdoor fields; other types are
                        // ignored.
                        subScribeString = subScribeString.Trim();
                        if (subScribeString != null && subScribeString != "\n" && subScribeString != "")
                        {
                            // All values start at zero, so a block without a type 1 or type 2 line
                            // still writes one row, with zeros for the side that is missing.
                            int subScribSnet_In = 0; int subScribDevid_In = 0; int subScribChannel_In = 0; int subScribDisplay_In = 0;
                            int subScribSnet_Out = 0; int subScribDevid_Out = 0; int subScribChannel_Out = 0; int subScribDisplay_Out = 0;

                            foreach (string subOne in subScribeString.Split('\n'))
                            {
                                string[] unitStr = subOne.Split(','); string tp = "0"; string disp = "0";
                                string snetID = "0"; string deviceID = "0"; string channelID = "0";
                                if (unitStr != null && unitStr.Length > 0) tp = unitStr[0].Replace("\r", "");
                                if (unitStr != null && unitStr.Length > 1) disp = unitStr[1].Replace("\r", "");
                                if (unitStr != null && unitStr.Length > 2) snetID = unitStr[2].Replace("\r", "");
                                if (unitStr != null && unitStr.Length > 3) deviceID = unitStr[3].Replace("\r", "");
                                if (unitStr != null && unitStr.Length > 4) channelID = unitStr[4].Replace("\r", "");
                                // When two lines share a type, the later line wins. int.Parse
                                // throws on an empty or non-numeric field, for example '1,1,,3,2',
                                // and no handler in processDataChangeBegin catches it, so the
                                // exception leaves the method.
                                if (tp == "1")
                                {
                                    subScribSnet_In = int.Parse(snetID); subScribDevid_In = int.Parse(deviceID);
                                    subScribChannel_In = int.Parse(channelID); subScribDisplay_In = int.Parse(disp);
                                }
                                else if (tp == "2")
                                {
                                    subScribSnet_Out = int.Parse(snetID); subScribDevid_Out = int.Parse(deviceID);
                                    subScribChannel_Out = int.Parse(channelID); subScribDisplay_Out = int.Parse(disp);
                                }
                            }
                            // One TemperatureDisplay row is written per room that has this block,
                            // linked by sZoneID. The values are already ints from int.Parse, so
                            // they need no toSqlNumber.
                            string subscribeSql = string.Format("insert into TemperatureDisplay(SubNet_indoor,Devid_indoor,Channel_indoor,display_indoor,SubNet_outdoor,Devid_outdoor,Channel_outdoor,display_outdoor,sZoneID) values({0},{1},{2},{3},{4},{5},{6},{7},{8})",
                                subScribSnet_In, subScribDevid_In, subScribChannel_In, subScribDisplay_In, subScribSnet_Out, subScribDevid_Out, subScribChannel_Out, subScribDisplay_Out, roomIdentity);
                            clsDataConnect.ExceSql(subscribeSql);
                        }
                        

                    }
                    // One progress step per room, matching the room's share of
                    // countImportData_Number. It runs for every room, even when every block above
                    // was skipped.
                    curImportProgress_number++;
                }
            }

            //3本地设置的数据变化
            localSettingDataChange();
            //4门禁系统的数据变化
            menJinDataChange();
            
            return result;
        }
        /// <summary>
        /// Imports SecurityLockPWD.txt. The first line is stored as SecurityLockPWD and the second
        /// as MediaServerIP in one LocalSettingTable row. Further lines are ignored, and a one-line
        /// file leaves the IP empty. Progress advances only when the file exists with a length
        /// above zero, the same test isCorrectZoneFolder used when counting.
        /// </summary>
        static void localSettingDataChange()
        {
            string pwdString = readTxtContextFromTxtFile("SecurityLockPWD.txt");
            pwdString = pwdString.Trim();
            if (pwdString != null && pwdString != "\n" && pwdString != "")
            {
                string[] pwdBigArr = pwdString.Split('\n');
                string pwd_value = ""; string ip_value = "";
                for (int rec = 0; rec < pwdBigArr.Length; rec++)
                {
                    string one = pwdBigArr[rec];
                    if (rec == 0) pwd_value = one.Trim();
                    if (rec == 1) ip_value = one.Trim();
                }
                //LocalSettingTable表
                string sqlpass = String.Format("insert into LocalSettingTable(SecurityLockPWD,MediaServerIP) values('{0}','{1}')", toSqlText(pwd_value), toSqlText(ip_value));
                // A single row is written per import. Both values pass through toSqlText because
                // they are stored as quoted text.
                clsDataConnect.ExceSql(sqlpass);
            }
            //SecurityLockPWD.txt--安防密码设置
            string securityPassWordPath = Path.Combine(selectFolderPath_Import, "SecurityLockPWD.txt");
            // The test looks at the file itself, not the parsed text, so a file holding only
            // whitespace still counts one step. That matches the count made in
            // isCorrectZoneFolder.
            if (File.Exists(securityPassWordPath) && (new FileInfo(securityPassWordPath).Length > 0)) curImportProgress_number++;
        }
        /// <summary>
        /// Imports RENVETOAccess.txt into the global access tables. Scene names go into menjinName
        /// with their targets in menjinDevice, then camera entries go into menjinCamera1. Nothing
        /// here is per room, so these rows carry no sZone link. Progress advances by one at the end
        /// when the file exists with a length above zero.
        /// </summary>
        static void menJinDataChange()
        {
             //门禁系统的数据变化
            string lockDataString = readTxtContextFromTxtFile("RENVETOAccess.txt");
             lockDataString = lockDataString.Trim();
             if (lockDataString != null && lockDataString != "\n" && lockDataString != "")
             {
                 //处理门禁数据
                 string jingboDataString = getAppointedStringValue(lockDataString, "#deviceScreen*场景", "#Enddevice");
                 // The scene list sits under the '#deviceScreen*场景' header. Each line is
                 // 'id,name', and the id points to a '#deviceObject*' block with the same id.
                 jingboDataString = jingboDataString.Trim();
                 if (jingboDataString != null && jingboDataString != "\n" && jingboDataString != "")
                 {
                     string[] jingBoArr = jingboDataString.Split('\n');
                     for (int cal = 0; cal < jingBoArr.Length; cal++)
                     {
                         string oneString = jingBoArr[cal];
                         string[] oneData = oneString.Split(',');
                         // The id keeps '' when a line is empty, and the header then becomes
                         // '#deviceObject*' alone, which matches the first such block in the file.
                         string id_Value = ""; string orderName_Value = ""; int menJinId = 0;
                         if (oneData != null && oneData.Length > 0) id_Value = oneData[0].Replace("\r", "");
                         if (oneData != null && oneData.Length > 1) orderName_Value = oneData[1].Replace("\r", "");
                         //--menjinName--显示智能门禁里的回家相关信息
                         string menJinNameString = string.Format("insert into menjinName(listName) values('{0}')", toSqlText(orderName_Value));
                         // A menjinName row is written even when the id has no target block, so
                         // every listed name appears once in the table.
                         menJinId = clsDataConnect.getIdentity(menJinNameString, "menjinName");

                         // Target lines are 'subnet,device,dtype,object1,object2'. Each becomes a
                         // menjinDevice row carrying the menjinName identity in menjinid.
                         string menjinInDataString = getAppointedStringValue(lockDataString, "#deviceObject*"+id_Value, "#Enddevice");
                         menjinInDataString = menjinInDataString.Trim();
                         if (menjinInDataString != null && menjinInDataString != "\n" && menjinInDataString != "")
                         {
                             string[] menjinInArr = menjinInDataString.Split('\n');
                             for (int call = 0; call < menjinInArr.Length; call++)
                             {
                                 string menjinOne = menjinInArr[call];
                                 string[] menjinOneData = menjinOne.Split(',');
                                 string idValue_subNet = "0"; string idValue_devid = "0"; string psValue_dType = "0";
                                 string psValue_object1 = "0"; string psValue_object2 = "0";
                                 if (menjinOneData != null && menjinOneData.Length > 0) idValue_subNet = menjinOneData[0].Replace("\r", "");
                                 if (menjinOneData != null && menjinOneData.Length > 1) idValue_devid = menjinOneData[1].Replace("\r", "");
                                 if (menjinOneData != null && menjinOneData.Length > 2) psValue_dType = menjinOneData[2].Replace("\r", "");
                                 if (menjinOneData != null && menjinOneData.Length > 3) psValue_object1 = menjinOneData[3].Replace("\r", "");
                                 if (menjinOneData != null && menjinOneData.Length > 4) psValue_object2 = menjinOneData[4].Replace("\r", "");
                                 //----menjinDevice-------------------
                                 //--插入智能门禁里的回家设备~！
                                 string menJinDataString = string.Format("insert into menjinDevice(SubNet,Devid,dtype,object1,object2,menjinid) values({0},{1},{2},{3},{4},{5})", toSqlNumber(idValue_subNet), toSqlNumber(idValue_devid), toSqlNumber(psValue_dType), toSqlNumber(psValue_object1), toSqlNumber(psValue_object2), menJinId);
                                 clsDataConnect.ExceSql(menJinDataString);
                             }
                         }
                     }
                 }
                 //摄像监控
                 string cameraString = getAppointedStringValue(lockDataString, "#deviceCamera*摄像监控", "#Enddevice");
                 // Camera entries come from the '#deviceCamera*摄像监控' block of the same file. They
                 // are independent of the scene data above.
                 cameraString = cameraString.Trim();
                 if (cameraString != null && cameraString != "\n" && cameraString != "")
                 {
                     //处理摄像监控
                     string[] cameraArr = cameraString.Split('\n');
                     for (int cal = 0; cal < cameraArr.Length; cal++)
                     {
                         string oneString = cameraArr[cal];
                         string[] oneData = oneString.Split(',');
                         string caType = "1"; string caUrl = "";
                         string caIP = ""; string caPort = ""; string caAdmin = ""; string caPW = ""; string caChanel = "";
                         string remarks = ""; string switchHao = "0";
                         string switchValue = "0"; string remoteValue = ""; 
                         // Split never returns null, so this test always passes and every line,
                         // including an empty one, writes a menjinCamera1 row.
                         if (oneData != null)
                         {
                             // Lines with fewer than six fields use the short layout
                             // 'url,?,remarks,switchNo,switchValue' and are stored as caType 2.
                             // The second field is not read. Longer lines use
                             // 'ip,port,user,password,channel,type,remarks,switchNo,switchValue,remote'.
                             if (oneData.Length < 6) //旧版本
                             {
                                 caType = "2";
                                 // Split always yields at least one element, so field 0 can always
                                 // be read here even on a blank line.
                                 caUrl = oneData[0].Replace("\r", "");
                                 if (oneData.Length > 2) remarks = oneData[2].Replace("\r", "");
                                 if (oneData.Length > 3) switchHao = oneData[3].Replace("\r", "");
                                 if (oneData.Length > 4) switchValue = oneData[4].Replace("\r", "");
                             }
                             else
                             {
                                 if (oneData.Length > 0) caIP = oneData[0].Replace("\r", "");
                                 if (oneData.Length > 1) caPort = oneData[1].Replace("\r", "");
                                 if (oneData.Length > 2) caAdmin = oneData[2].Replace("\r", "");
                                 if (oneData.Length > 3) caPW = oneData[3].Replace("\r", "");
                                 if (oneData.Length > 4) caChanel = oneData[4].Replace("\r", "");
                                 if (oneData.Length > 5) caType = oneData[5].Replace("\r", "");
                                 if (oneData.Length > 6) remarks = oneData[6].Replace("\r", "");
                                 if (oneData.Length > 7) switchHao = oneData[7].Replace("\r", "");
                                 if (oneData.Length > 8) switchValue = oneData[8].Replace("\r", "");
                                 if (oneData.Length > 9) remoteValue = oneData[9].Replace("\r", "");
                                 // The type field may carry a leading '#': '#1' is stored as 1 and
                                 // '#3' as 3. Any other non-numeric type becomes NULL through
                                 // toSqlNumber.
                                 if (caType == "#1") caType = "1";
                                 if (caType == "#3") caType = "3";
 
                             }
                             //menjinCamera1
                             string cameraString_ = string.Format("insert into menjinCamera1(caType,caUrl,caIP,caPort,caAdmin,caPW,caChanel,remarks,switchHao,switchValue,remoteValue) values({0},'{1}','{2}','{3}','{4}','{5}','{6}','{7}',{8},{9},'{10}')",  toSqlNumber(caType), toSqlText(caUrl), toSqlText(caIP), toSqlText(caPort), toSqlText(caAdmin), toSqlText(caPW), toSqlText(caChanel), toSqlText(remarks), toSqlNumber(switchHao), toSqlNumber(switchValue), toSqlText(remoteValue));
                             // caType, switchHao and switchValue are written unquoted as numbers,
                             // and every other field is written quoted as text.
                             clsDataConnect.ExceSql(cameraString_);
                         }
                     }
                 }
             }
             //RENVETOAccess.txt--门禁数据
             string DoorLockDataPath = Path.Combine(selectFolderPath_Import, "RENVETOAccess.txt");
             // Same existence and length test as the count in isCorrectZoneFolder, so both sides
             // agree on whether this step exists.
             if (File.Exists(DoorLockDataPath) && (new FileInfo(DoorLockDataPath).Length > 0)) curImportProgress_number++;
        }
        /// <summary>
        /// Creates the tables for one device of a room and fills them from the room's text file.
        /// The case is chosen by the raw device type text from zone.txt. Table names are a base
        /// name plus roomID, and each block is found by a header such as '#deviceTV*' plus
        /// deviceName. Types 20 to 23 and unknown types create nothing. Every call ends with one
        /// progress step and returns true.
        /// </summary>
        static bool dataDeviceInfo(string roomName, string roomID,string deviceName,string deviceType)
        {
            bool result = true;
            // The whole room file is read again for every device. A missing file gives an empty
            // string, so the tables are still created but stay empty.
            string allString = readTxtContextFromTxtFile(roomName + ".txt");
            allString = allString.Trim();
            // Matching is on exact strings, so ' 1' or '01' fall through every case and only
            // advance progress.
            switch (deviceType)
            {
                case "1"://"电视"
                    //--TV
                    string tvTableSql = string.Format("create table tv{0}(id AutoIncrement not null primary key,snet int not null default 0, sdevid int not null default 0,stype int not null default 2,object1 int not null default 0,object2 int not null default 0,cotrltype string,remarks string,choose int not null default 0)",roomID);
                    // The table is created before its block is read, so the table exists even when
                    // the device has no data in the file.
                    clsDataConnect.ExceSql(tvTableSql);
                    string tvString = getAppointedStringValue(allString, "#deviceTV*" + deviceName, "#Enddevice");
                    tvString = tvString.Trim();
                    if (tvString != null && tvString != "\n" && tvString != "")
                    {
                        string[] fenqu = tvString.Split('\n');
                        for (int srr = 0; srr < fenqu.Length; srr++)
                        {
                            string[] one = fenqu[srr].Split(',');
                            string snet = "0";
                            string devid = "0";
                            string stype = "0";
                            string object1 = "0";
                            string object2 = "0";
                            string controType = "";
                            string remarks = "";
                            // TV lines are 'command,subnet,device,stype,object1,object2'. The
                            // command goes first through getTv_cotrltype and its result through
                            // getTv_remarks; for example 'vol+' becomes cotrltype 'VOL+' with
                            // remark 'VOL+'.
                            if (one != null && one.Length > 0) controType = one[0].Replace("\r", "");
                            if (one != null && one.Length > 1) snet = one[1].Replace("\r", "");
                            if (one != null && one.Length > 2) devid = one[2].Replace("\r", "");
                            if (one != null && one.Length > 3) stype = one[3].Replace("\r", "");
                            if (one != null && one.Length > 4) object1 = one[4].Replace("\r", "");
                            if (one != null && one.Length > 5) object2 = one[5].Replace("\r", "");

                            controType = getTv_cotrltype(controType);
                            remarks = getTv_remarks(controType);
                            // stype defaults to '0' in this code when the field is missing, so the
                            // table default of 2 is never used, because the column is always
                            // written.
                            string sqlIn6 = string.Format("insert into tv{0}(snet,sdevid,stype,object1,object2,cotrltype,remarks) values({1},{2},{3},{4},{5},'{6}','{7}')", roomID, toSqlNumber(snet), toSqlNumber(devid), toSqlNumber(stype), toSqlNumber(object1), toSqlNumber(object2), toSqlText(controType), toSqlText(remarks));
                            clsDataConnect.ExceSql(sqlIn6);
                        }
                    }

                    //--电视选台
                    string speTVString = string.Format("create table tvshowName{0}(ID AutoIncrement not null primary key,listName string, zid int not null default 0,pic int not null default 0,remark string)", roomID);
                    // The program, action, category and link tables are created for every TV
                    // device, even when the room file has no channel data.
                    clsDataConnect.ExceSql(speTVString);
                    string tvShowDataTableSql = string.Format("create table tvshowdata{0}(ID AutoIncrement not null primary key,SubNet int not null default 0, Devid int not null default 0,dtype int not null default 0,object1 int not null default 0,object2 int not null default 0,tvid int not null default 0,remark memo,delay_time int not null default 0)", roomID);
                    clsDataConnect.ExceSql(tvShowDataTableSql);

                    string tvListString = string.Format("create table TVshowChannle{0}(ID AutoIncrement not null primary key,tvChannleName string, tvChnanleSeq int not null default 0)", roomID);
                    clsDataConnect.ExceSql(tvListString);
                    string tvlianjieString = string.Format("create table TVshowChannleProAss{0}(ID AutoIncrement not null primary key,tvprogramID int not null default 0,tvchannleID int not null default 0,tvchannleProSeq int not null default 0)", roomID);
                    clsDataConnect.ExceSql(tvlianjieString);
                    //--电视频道列表
                    string tvShowString = getAppointedStringValue(allString, "#deviceTVshow*电视频道", "#Enddevice");
                    // Programs come from the fixed '#deviceTVshow*电视频道' block rather than a block
                    // named after the device, so every TV device in the room reads the same list.
                    tvShowString = tvShowString.Trim();
                    if (tvShowString != null && tvShowString != "\n" && tvShowString != "")
                    {
                        string[] fenqu = tvShowString.Split('\n');
                        for (int srr = 0; srr < fenqu.Length; srr++)
                        {
                            string[] one = fenqu[srr].Split(',');
                            string psID = "";
                            string psName = "";
                            string psValue = "";
                            string backImageName = "0";
                            int pic_id = 0;
                            // Program lines are 'id,name,logo,?,zid'. Field 3 is not read. The
                            // logo name in field 2 selects the image and is also stored as remark,
                            // and field 4 becomes zid.
                            if (one != null && one.Length > 0) psID = one[0].Replace("\r", "");
                            if (one != null && one.Length > 1) psName = one[1].Replace("\r", "");
                            if (one != null && one.Length > 2) psValue = one[2].Replace("\r", "");
                            if (one != null && one.Length > 4) backImageName = one[4].Replace("\r", "");

                            // Copies the logo and returns its TV_logo row id in pic_id, or 0 when
                            // no image file with a length above zero is found.
                            pictureCopy_TvPrograms(psValue, out pic_id,fromExeFolder_Or_ExportBackUpFolder);
                            if (psValue.EndsWith("\r")) psValue = psValue.Replace("\r", "");
                            int sceneIdentity = 0;
                            string SpecSceneString = string.Format("insert into tvshowName{0}(listName,zid,pic,remark) values('{1}',{2},{3},'{4}')", roomID, toSqlText(psName), toSqlNumber(backImageName), pic_id, toSqlText(psValue));
                            // The new row's identity links the program's action rows through tvid.
                            // getProgramIDwithName later finds it again by name when categories
                            // are linked.
                            sceneIdentity = clsDataConnect.getIdentity(SpecSceneString, "tvshowName"+roomID);

                            // Each program's action lines sit in a '#deviceTVshowObject*' block
                            // keyed by the program id from field 0.
                            string spec_scene_detail = getAppointedStringValue(allString, "#deviceTVshowObject*" + psID, "#Enddevice");
                            spec_scene_detail = spec_scene_detail.Trim();
                            if (spec_scene_detail != null && spec_scene_detail != "\n" && spec_scene_detail != "")
                            {
                                string[] discDeviceData = spec_scene_detail.Split('\n');
                                for (int ds = 0; ds < discDeviceData.Length; ds++)
                                {
                                    string discOne = discDeviceData[ds];
                                    string[] discOneData = discOne.Split(',');
                                    string subNet = "0"; string devid = "0"; string dType = "0";
                                    string object1 = "0"; string object2 = "0"; string delayTime = "0";
                                    if (discOneData != null && discOneData.Length > 0) subNet = discOneData[0].Replace("\r", "");
                                    if (discOneData != null && discOneData.Length > 1) devid = discOneData[1].Replace("\r", "");
                                    if (discOneData != null && discOneData.Length > 2) dType = discOneData[2].Replace("\r", "");
                                    if (discOneData != null && discOneData.Length > 3) object1 = discOneData[3].Replace("\r", "");
                                    if (discOneData != null && discOneData.Length > 4) object2 = discOneData[4].Replace("\r", "");
                                    if (discOneData != null && discOneData.Length > 5) delayTime = discOneData[5].Replace("\r", "");
                                    // Delay normally comes from field 5, but a line with eight or
                                    // more fields takes it from field 7 instead. For example,
                                    // '1,2,3,4,5,6,7,9' gives a delay of 9.
                                    if (discOneData != null && discOneData.Length > 7) delayTime = discOneData[7].Replace("\r", "");

                                    // The remark column always receives an empty string, and tvid
                                    // carries the program identity from the insert above.
                                    string activeDetaiString = string.Format("insert into tvshowdata{0}(SubNet,Devid,dtype,object1,object2,tvid,remark,delay_time) values({1},{2},{3},{4},{5},{6},'{7}',{8})",
                                    roomID, toSqlNumber(subNet), toSqlNumber(devid), toSqlNumber(dType), toSqlNumber(object1), toSqlNumber(object2), sceneIdentity, "", toSqlNumber(delayTime));
                                    clsDataConnect.ExceSql(activeDetaiString);
                                }
                            }
                        }
                    }
                    //--电视频道列表--频道数据
                    string tvListDataString = getAppointedStringValue(allString, "#deviceTVshowChannle*TVCategory", "#Enddevice");
                    // Channel categories are lines 'id,name,key'. The key selects the
                    // '#deviceTVshowChannleProAss*' block that lists the programs of that
                    // category.
                    tvListDataString = tvListDataString.Trim();
                    if (tvListDataString != null && tvListDataString != "\n" && tvListDataString != "")
                    {
                        string[] tvOneArr = tvListDataString.Split('\n');
                        for (int tvChal = 0; tvChal < tvOneArr.Length; tvChal++)
                        {
                            string[] oneData = tvOneArr[tvChal].Split(',');
                            //插入频道数据
                            int tvID = 0; string tvName = ""; string tvInfor = "0";
                            // Field 0 is not read, and a line with fewer than two fields gives a
                            // category with an empty name.
                            if (oneData != null && oneData.Length > 1) tvName = oneData[1].Replace("\r", "");
                            if (oneData != null && oneData.Length > 2) tvInfor = oneData[2].Replace("\r", "");
                            // The loop index plus one is stored as tvChnanleSeq, so categories are
                            // numbered from 1 in file order.
                            string tvListInSql = string.Format("insert into TVshowChannle{0}(tvChannleName,tvChnanleSeq) values('{1}',{2})", roomID, toSqlText(tvName), tvChal+1);
                            tvID = clsDataConnect.getIdentity(tvListInSql, "TVshowChannle"+roomID);

                            string tvProDataString = getAppointedStringValue(allString, "#deviceTVshowChannleProAss*" + tvInfor, "#Enddevice");
                            tvProDataString = tvProDataString.Trim();
                            if (tvProDataString != null && tvProDataString != "\n" && tvProDataString != "")
                            {
                                string[] tvProArr = tvProDataString.Split('\n');
                                for (int vi = 0; vi < tvProArr.Length; vi++)
                                {
                                    string[] tvFOneData = tvProArr[vi].Split(',');
                                    //插入数据
                                    string tvProName = "";
                                    int tvProId = 0;
                                    if (tvFOneData != null && tvFOneData.Length > 1) tvProName = tvFOneData[1].Replace("\r", "");
                                    // Links a program by the name in field 1. This looks up the
                                    // tvshowName rows inserted in the loop above, so that loop
                                    // must run first. A name that is not found gives program id 0.
                                    tvProId = getProgramIDwithName(tvProName, roomID);
                                    //插入电视与频道关联
                                    string tvLinkString = string.Format("insert into TVshowChannleProAss{0}(tvprogramID,tvchannleID,tvchannleProSeq) values({1},{2},{3})",roomID, tvProId, tvID, vi + 1);
                                    // tvchannleProSeq is the line index plus one, which keeps the
                                    // order of programs inside a category, numbered from 1.
                                    clsDataConnect.ExceSql(tvLinkString);

                                }

                            }
                        }
                    }
                    //--卫星电视数据
                    {
                        string tvSatelliteTableSql = string.Format("create table tvSatellite{0}(id AutoIncrement not null primary key,tvName string,choose int not null default 1,remarks string)", roomID);
                        clsDataConnect.ExceSql(tvSatelliteTableSql);
                        string tvSatelliteDataTableSql = string.Format("create table tvSatellitedata{0}(ID AutoIncrement not null primary key,SubNet int not null default 0, Devid int not null default 0,dtype int not null default 0,object1 int not null default 0,object2 int not null default 0,tvid int not null default 0,remark memo,delay_time int not null default 0)", roomID);
                        clsDataConnect.ExceSql(tvSatelliteDataTableSql);

                        // Satellite commands are lines 'key,name,choose'. choose defaults to 1
                        // when it is missing, and the key selects the '#deviceWeiXingTVObject*'
                        // action block.
                        string tvatStString = getAppointedStringValue(allString, "#deviceWXTV*卫星电视", "#Enddevice");
                        tvatStString = tvatStString.Trim();
                        if (tvatStString != null && tvatStString != "\n" && tvatStString != "")
                        {
                            string[] fenqu = tvatStString.Split('\n');
                            for (int cal = 0; cal < fenqu.Length; cal++)
                            {
                                string[] oneString = fenqu[cal].Split(',');
                                string orderNum = ""; string orderName = ""; string checkState = "1";
                                int stIdentity = 0;
                                if (oneString != null && oneString.Length > 0) orderNum = oneString[0].Replace("\r", "");
                                if (oneString != null && oneString.Length > 1) orderName = oneString[1].Replace("\r", "");
                                if (oneString != null && oneString.Length > 2) checkState = oneString[2].Replace("\r", "");
                          
                                //----screenObj------
                                orderName = getTvSatellite_tvName(orderName);
                                // The name is first normalized by getTvSatellite_tvName, for
                                // example 'ON' to 'On' and 'ch+' to 'CH+', so the stored tvName
                                // uses the fixed spelling.
                                string activeString = string.Format("insert into tvSatellite{0}(tvName,choose,remarks) values('{1}',{2},'{3}')", roomID, toSqlText(orderName), toSqlNumber(checkState), "");
                                stIdentity = clsDataConnect.getIdentity(activeString, "tvSatellite" + roomID);
                                string screenObjString = getAppointedStringValue(allString, "#deviceWeiXingTVObject*" + orderNum, "#Enddevice");
                                screenObjString = screenObjString.Trim();
                                if (screenObjString != null && screenObjString != "\n" && screenObjString != "")
                                {
                                    string[] discDeviceData = screenObjString.Split('\n');
                                    for (int ds = 0; ds < discDeviceData.Length; ds++)
                                    {
                                        string discOne = discDeviceData[ds];
                                        string[] discOneData = discOne.Split(',');
                                        string subNet = "0"; string devid = "0"; string dType = "0";
                                        string object1 = "0"; string object2 = "0"; string delayTime = "0";
                                        if (discOneData != null && discOneData.Length > 0) subNet = discOneData[0].Replace("\r", "");
                                        if (discOneData != null && discOneData.Length > 1) devid = discOneData[1].Replace("\r", "");
                                        if (discOneData != null && discOneData.Length > 2) dType = discOneData[2].Replace("\r", "");
                                        if (discOneData != null && discOneData.Length > 3) object1 = discOneData[3].Replace("\r", "");
                                        if (discOneData != null && discOneData.Length > 4) object2 = discOneData[4].Replace("\r", "");
                                        if (discOneData != null && discOneData.Length > 5) delayTime = discOneData[5].Replace("\r", "");
                                        // Same delay rule as the program actions: field 7 replaces
                                        // field 5 when the line has eight or more fields.
                                        if (discOneData != null && discOneData.Length > 7) delayTime = discOneData[7].Replace("\r", "");

                                        string activeDetaiString = string.Format("insert into tvSatellitedata{0}(SubNet,Devid,dtype,object1,object2,tvid,remark,delay_time) values({1},{2},{3},{4},{5},{6},'{7}',{8})",
                                        roomID, toSqlNumber(subNet), toSqlNumber(devid), toSqlNumber(dType), toSqlNumber(object1), toSqlNumber(object2), stIdentity, "", toSqlNumber(delayTime));
                                        clsDataConnect.ExceSql(activeDetaiString);
                                    }
                                }
                            }
                        }
                    }
                    break;
                case "2"://灯光
                    //--------light
                    string lightSql = string.Format("create table light{0}(ID AutoIncrement not null primary key,SubNet int not null default 0, Devid int not null default 0,channelNo int not null default 1,lightness int not null default 0,lightNow int not null default 0,starttime int not null default 0,endtime int not null default 0,types int not null default 0,lightName memo)", roomID);
                    // Three light tables per room: light for channels, lightName for scenes and
                    // lightData for the targets of each scene.
                    clsDataConnect.ExceSql(lightSql);
                    //--------lightName
                    string sceneStr = string.Format("create table lightName{0}(ID AutoIncrement not null primary key,listName string, zid int not null default 0,pic int not null default 0,remark string)", roomID);
                    clsDataConnect.ExceSql(sceneStr);
                    //--lightData
                    string specSceneSql = string.Format("create table lightData{0}(ID AutoIncrement not null primary key,SubNet int not null default 0, Devid int not null default 0,dtype int not null default 0,object1 int not null default 0,object2 int not null default 0,sceneid int not null default 0,remark memo)", roomID);
                    clsDataConnect.ExceSql(specSceneSql);
                    string lampString = getAppointedStringValue(allString, "#deviceLamp*" + deviceName, "#Enddevice");
                    lampString = lampString.Trim();
                    if (lampString != null && lampString != "\n" && lampString != "")
                    {
                        string[] lightArr = lampString.Split('\n');
                        for (int onec = 0; onec < lightArr.Length; onec++)
                        {
                            string[] dataArr = lightArr[onec].Split(',');
                            string snetValue = "0";
                            string devidValue = "0";
                            string channelValue = "0";
                            string lightValue = "0";
                            string lightnowValue = "0";
                            string startValue = "0";
                            string endValue = "0";
                            string modeValue = "0";
                            string lightNameValue = "";
                            // Lamp lines are
                            // 'subnet,device,?,channel,brightness,start,end,mode,name'. Field 2 is
                            // skipped, and lightNow is always written as 0.
                            if (dataArr != null && dataArr.Length > 0) snetValue = dataArr[0].Replace("\r", "");
                            if (dataArr != null && dataArr.Length > 1) devidValue = dataArr[1].Replace("\r", "");
                            if (dataArr != null && dataArr.Length > 3) channelValue = dataArr[3].Replace("\r", "");
                            if (dataArr != null && dataArr.Length > 4) lightValue = dataArr[4].Replace("\r", "");
                            if (dataArr != null && dataArr.Length > 5) startValue = dataArr[5].Replace("\r", "");
                            if (dataArr != null && dataArr.Length > 6) endValue = dataArr[6].Replace("\r", "");
                            if (dataArr != null && dataArr.Length > 7) modeValue = dataArr[7].Replace("\r", "");
                            if (dataArr != null && dataArr.Length > 8) lightNameValue = dataArr[8].Replace("\r", "");
                            // The name field goes into a memo column as quoted text, and every
                            // other field is numeric through toSqlNumber.
                            string sqlIn = string.Format("insert into light{0}(SubNet,Devid,channelNo,lightness,lightNow,starttime,endtime,types,lightName) values({1},{2},{3},{4},{5},{6},{7},{8},'{9}')"
                                , roomID, toSqlNumber(snetValue), toSqlNumber(devidValue), toSqlNumber(channelValue), toSqlNumber(lightValue), toSqlNumber(lightnowValue), toSqlNumber(startValue), toSqlNumber(endValue), toSqlNumber(modeValue), toSqlText(lightNameValue));
                            clsDataConnect.ExceSql(sqlIn);
                        }
                    }
                    //----灯光情景
                    string specScreenString = getAppointedStringValue(allString, "#deviceLightScreen*灯光模式", "#Enddevice");
                    // Light scenes come from the fixed '#deviceLightScreen*灯光模式' block for the
                    // whole room. Lines are 'id,name,image', and the image is stored as a number
                    // in pic.
                    specScreenString = specScreenString.Trim();
                    if (specScreenString != null && specScreenString != "\n" && specScreenString != "")
                    {
                        string[] specScreenArr = specScreenString.Split('\n');
                        for (int spc = 0; spc < specScreenArr.Length; spc++)
                        {
                            string[] oneString = specScreenArr[spc].Split(',');
                            string psID = ""; string orderName = ""; string backImage = "0";int psLinkID = 0;
                            if (oneString != null && oneString.Length > 0) psID = oneString[0].Replace("\r", "");
                            if (oneString != null && oneString.Length > 1) orderName = oneString[1].Replace("\r", "");
                            if (oneString != null && oneString.Length > 2) backImage = oneString[2].Replace("\r", "");
                            ///------lightName情景名称
                            string screenString = string.Format("insert into lightName{0}(listName,pic) values('{1}',{2})", roomID, toSqlText(orderName), toSqlNumber(backImage));
                            // The scene identity links its '#deviceLightObject*' target rows
                            // through sceneid.
                            psLinkID = clsDataConnect.getIdentity(screenString, "lightName" + roomID);
                            ///-------lightData详细情景
                            string lightDetailString = getAppointedStringValue(allString, "#deviceLightObject*" + psID, "#Enddevice");
                            lightDetailString = lightDetailString.Trim();
                            if (lightDetailString != null && lightDetailString != "\n" && lightDetailString != "")
                            {
                                string[] discDeviceData = lightDetailString.Split('\n');
                                for (int ds = 0; ds < discDeviceData.Length; ds++)
                                {
                                    string discOne = discDeviceData[ds];
                                    string[] discOneData = discOne.Split(',');
                                    string subNet = "0"; string devid = "0"; string dType = "0";
                                    string object1 = "0"; string object2 = "0"; 
                                    if (discOneData != null && discOneData.Length > 0) subNet = discOneData[0].Replace("\r", "");
                                    if (discOneData != null && discOneData.Length > 1) devid = discOneData[1].Replace("\r", "");
                                    if (discOneData != null && discOneData.Length > 2) dType = discOneData[2].Replace("\r", "");
                                    if (discOneData != null && discOneData.Length > 3) object1 = discOneData[3].Replace("\r", "");
                                    if (discOneData != null && discOneData.Length > 4) object2 = discOneData[4].Replace("\r", "");
                                    string screenString_detail = string.Format("insert into lightData{0}(SubNet,Devid,dtype,object1,object2,sceneid) values({1},{2},{3},{4},{5},{6})",
                                    roomID, toSqlNumber(subNet), toSqlNumber(devid), toSqlNumber(dType), toSqlNumber(object1), toSqlNumber(object2), psLinkID);
                                    clsDataConnect.ExceSql(screenString_detail);
                                }
                            }
                        }
                    }

                    break;
                case "3"://空调
                    //--------airName
                    string airNameSql = string.Format("create table airName{0}(id AutoIncrement not null primary key,airName string,snet int not null default 0,sdevid int not null default 0,airtype int not null default 0,tempType int not null default 0,remarks string)", roomID);
                    // Air data uses four tables: airName for each unit or group, air for each
                    // controller of a group, airobj for each key of a controller, and airmode for
                    // fan-speed entries.
                    clsDataConnect.ExceSql(airNameSql);
                    //--------air
                    string airctrlSql = string.Format("create table air{0}(id AutoIncrement not null primary key,ctrlName string,airType string,ctrlShow int not null default 1,airid int not null default 0,lowTemp int not null default 0,hightTemp int not null default 30,tempType int not null default 0,remarks string)", roomID);
                    clsDataConnect.ExceSql(airctrlSql);
      
                    //--------objSql
                    string airLinkSql = string.Format("create table airobj{0}(id AutoIncrement not null primary key,name string,snet int not null default 0,devid int not null default 0,stype int not null default 0,obj1 int not null default 0,obj2 int not null default 0,remarks string,ctrlID int not null default 0,airID int not null default 0,useWind int not null default 0)", roomID);
                    clsDataConnect.ExceSql(airLinkSql);
                    //--------modeSql
                    string airModeSql = string.Format("create table airmode{0}(id AutoIncrement not null primary key,modeName string,airmodeid int not null default 0,airid int not null default 0,remarks string)", roomID);
                    clsDataConnect.ExceSql(airModeSql);

                    // Lines are 'key,name,type'. Type 1 is a unit with a single set of data, and
                    // types 2 and 3 are groups with controllers. Any other type writes nothing.
                    string condictionString = getAppointedStringValue(allString, "#deviceAir*" + deviceName, "#Enddevice");
                    condictionString = condictionString.Trim();
                    if (condictionString != null && condictionString != "\n" && condictionString != "" )
                    {
                        string[] airLines = condictionString.Split('\n');
                        for (int scc = 0; scc < airLines.Length; scc++)
                        {
                            string[] chileScreenData = airLines[scc].Split(',');
                            string chileName = "";
                            string chileValue = "";
                            string chileType = "1";
                            int ctrlIdentity = 0;
                            if (chileScreenData != null && chileScreenData.Length > 0) chileName = chileScreenData[0].Replace("\r", "");
                            if (chileScreenData != null && chileScreenData.Length > 1) chileValue = chileScreenData[1].Replace("\r", "");
                            if (chileScreenData != null && chileScreenData.Length > 2) chileType = chileScreenData[2].Replace("\r", "");

                            // Type 1: one airName row per line of the '#deviceObjectAir*' block
                            // for this key. Subnet and device come from fields 1 and 2, and field
                            // 0 is not read.
                            if (chileType == "1")//只有一套数据
                            {
                                string objString = getAppointedStringValue(allString, "#deviceObjectAir*" + chileName, "#Enddevice");
                                objString = objString.Trim();
                                if (objString != null && objString != "\n" && objString != "")
                                {
                                    string[] keyIdArr = objString.Split('\n');
                                    for (int kiv = 0; kiv < keyIdArr.Length; kiv++)
                                    {
                                        string oneString = keyIdArr[kiv];
                                        string[] oneArr = oneString.Split(',');
                                        //压入airName表名称
                                        string snet = "0"; string devid = "0";
                                        // Each row is named after the header line's name field and
                                        // stores the header type in airtype, so several object
                                        // lines give several rows with the same name.
                                        if (oneArr != null && oneArr.Length > 1) snet = oneArr[1].Replace("\r", "");
                                        if (oneArr != null && oneArr.Length > 2) devid = oneArr[2].Replace("\r", "");
                                        string airTbNameSql = string.Format("insert into airName{0}(airName,snet,sdevid,airtype) values('{1}',{2},{3},{4})", roomID, toSqlText(chileValue), toSqlNumber(snet), toSqlNumber(devid), toSqlNumber(chileType));
                                        clsDataConnect.ExceSql(airTbNameSql);
                                    }
                                }
                            }
                            // Types 2 and 3: one airName row with subnet and device 0. Its
                            // identity, ctrlIdentity, becomes airid for every controller below.
                            if (chileType == "2" || chileType == "3" )//多套数据(chilebile是分类)
                            {
                                //air表名称
                                string airTbNameSql = string.Format("insert into airName{0}(airName,snet,sdevid,airtype) values('{1}',{2},{3},{4})", roomID, toSqlText(chileValue), 0, 0, toSqlNumber(chileType));
                                // ctrlIdentity is also written as airID in airobj and as airid in
                                // airmode, which ties all of this group's rows together.
                                ctrlIdentity = clsDataConnect.getIdentity(airTbNameSql, "airName"+roomID);
                                //--------------控制器
                                string objStringST = getAppointedStringValue(allString, "#deviceObjectAir*" + chileName, "#Enddevice");
                                objStringST = objStringST.Trim();
                                if (objStringST != null && objStringST != "\n" && objStringST != "")
                                {
                                    string[] keyIdArr = objStringST.Split('\n');
                                    for (int kiv = 0; kiv < keyIdArr.Length; kiv++)
                                    {
                                        string oneString = keyIdArr[kiv];
                                        string[] oneArr = oneString.Split(',');
                                        //air表--插入主键--查询信息--多风速模式
                                        string ctrlName = "";
                                        string ctrlshow = "";
                                        string airtype = "1";
                                        string lowTemp = "0";
                                        string hightTemp = "30";
                                        string ctrlUseWind = "0";
                                        int ctrlUseIdentity = 0;
                                        // Controller lines are 'key,name,showFlag,low,high,fan'.
                                        // Field 1 goes into the ctrlName column, field 2 into
                                        // ctrlShow, fields 3 and 4 into the limits and field 5
                                        // into tempType. The key in field 0 forms the child block
                                        // headers.
                                        if (oneArr != null && oneArr.Length > 0) ctrlName = oneArr[0].Replace("\r", "");
                                        if (oneArr != null && oneArr.Length > 1) ctrlshow = oneArr[1].Replace("\r", "");
                                        if (oneArr != null && oneArr.Length > 2) airtype = oneArr[2].Replace("\r", "");
                                        if (oneArr != null && oneArr.Length > 3) lowTemp = oneArr[3].Replace("\r", "");
                                        if (oneArr != null && oneArr.Length > 4) hightTemp = oneArr[4].Replace("\r", "");
                                        if (oneArr != null && oneArr.Length > 5) ctrlUseWind = oneArr[5].Replace("\r", "");

                                        // A high limit of '0' is read as unset and replaced by 30,
                                        // the same default the table declares. For example,
                                        // '3,Fan,1,16,0,1' stores a range of 16 to 30.
                                        if (hightTemp == "0") hightTemp = "30";
                                        string airctrlString = string.Format("insert into air{0}(ctrlName,ctrlShow,airid,lowTemp,hightTemp,tempType) values('{1}',{2},{3},{4},{5},{6})", roomID, toSqlText(ctrlshow), toSqlNumber(airtype), ctrlIdentity, toSqlNumber(lowTemp), toSqlNumber(hightTemp), toSqlNumber(ctrlUseWind));
                                        // The controller identity becomes ctrlID in airobj and
                                        // airmodeid in airmode.
                                        ctrlUseIdentity = clsDataConnect.getIdentity(airctrlString, "air" + roomID);
                                        //air数据
                                        string objStringSTChild = getAppointedStringValue(allString, "#deviceObjectAirDvice*" + chileName + "-" + ctrlName, "#Enddevice");
                                        objStringSTChild = objStringSTChild.Trim();
                                        if (objStringSTChild != null && objStringSTChild != "\n" && objStringSTChild != "")
                                        {
                                            string[] keyIdArrChild = objStringSTChild.Split('\n');
                                            for (int kiv_2 = 0; kiv_2 < keyIdArrChild.Length; kiv_2++)
                                            {
                                                string oneString_2 = keyIdArrChild[kiv_2];
                                                // Split on '|' first, then the part after it on ','.
                                                // A line without '|' gives an empty value part, so
                                                // all numbers keep their defaults.
                                                string[] oneArr_2 = oneString_2.Split('|');
                                                string keyName = "N/A";
                                                string snet = "0"; string devid = "0"; string stype = "0";
                                                string object1 = "0"; string object2 = "0"; string remarks = "N/A"; string ctrl_value = "0";
                                                string stringValue = "";
                                                if (oneArr_2 != null && oneArr_2.Length > 0) keyName = oneArr_2[0].Replace("\r", "");
                                                if (oneArr_2 != null && oneArr_2.Length > 1) stringValue = oneArr_2[1].Replace("\r", "");
                                                string[] chValue = stringValue.Split(',');
                                                if (chValue != null && chValue.Length > 0) snet = chValue[0].Replace("\r", "");
                                                if (chValue != null && chValue.Length > 1) devid = chValue[1].Replace("\r", "");
                                                if (chValue != null && chValue.Length > 2) stype = chValue[2].Replace("\r", "");
                                                if (chValue != null && chValue.Length > 3) object1 = chValue[3].Replace("\r", "");
                                                if (chValue != null && chValue.Length > 4) object2 = chValue[4].Replace("\r", "");
                                                if (chValue != null && chValue.Length > 5) remarks = chValue[5].Replace("\r", "");
                                                if (chValue != null && chValue.Length > 6) ctrl_value = chValue[6].Replace("\r", "");
                                                ////airMode表--插入模式-如果是风速
                                                if (ctrlName == "3")
                                                {
                                                    // For the controller whose key is '3', a key line
                                                    // whose last field is '1' also adds an airmode row,
                                                    // with its remark turned into a fan-speed label by
                                                    // getAirWindString.
                                                    string wind_value = getAirWindString(remarks);
                                                    if (ctrl_value == "1")//插入风机模式表
                                                    {
                                                        string airctrlmodeString = string.Format("insert into airmode{0}(modeName,airmodeid,airid) values('{1}',{2},{3})", roomID, toSqlText(wind_value), ctrlUseIdentity, ctrlIdentity);
                                                        clsDataConnect.ExceSql(airctrlmodeString);
                                                    }
                                                }
                                                ////air表--插入air
                                                string airctrlobjString = string.Format("insert into airobj{0}(name,snet,devid,stype,obj1,obj2,remarks,ctrlID,airID,useWind) values('{1}',{2},{3},{4},{5},{6},'{7}',{8},{9},{10})",
                                                    roomID,
                                                    toSqlText(keyName),//key名
                                                    toSqlNumber(snet), toSqlNumber(devid), toSqlNumber(stype), toSqlNumber(object1), toSqlNumber(object2), toSqlText(remarks),
                                                    ctrlUseIdentity, ctrlIdentity, toSqlNumber(ctrl_value));
                                                // Every key line gets an airobj row tied to both the
                                                // controller (ctrlID) and the group (airID). useWind
                                                // stores the last field.
                                                clsDataConnect.ExceSql(airctrlobjString);
                                            }
                                        }
                                        //-----------air模式数据
                                        string objStringSTModeChild = getAppointedStringValue(allString, "#deviceAirWindMode*" + chileName + "-" + ctrlName, "#Enddevice");
                                        objStringSTModeChild = objStringSTModeChild.Trim();
                                        if (objStringSTModeChild != null && objStringSTModeChild != "\n" && objStringSTModeChild != "")
                                        {
                                            string[] keyIdArrChild = objStringSTModeChild.Split('\n');
                                            for (int kiv_2 = 0; kiv_2 < keyIdArrChild.Length; kiv_2++)
                                            {
                                                string oneString_2 = keyIdArrChild[kiv_2];
                                                string[] oneArr_2 = oneString_2.Split(',');
                                                string remarks = "";
                                                string ctrl_value = "0";
                                                if (oneArr_2 != null && oneArr_2.Length > 1) remarks = oneArr_2[1].Replace("\r", "");
                                                if (oneArr_2 != null && oneArr_2.Length > 2) ctrl_value = oneArr_2[2].Replace("\r", "");
                                                string wind_value = getAirWindString(remarks);
                                                if (ctrl_value == "1")//插入风机模式表
                                                {
                                                    string airctrlmodeString = string.Format("insert into airmode{0}(modeName,airmodeid,airid) values('{1}',{2},{3})", roomID, toSqlText(wind_value), ctrlUseIdentity, ctrlIdentity);
                                                    clsDataConnect.ExceSql(airctrlmodeString);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    
                    break;
                case "4":
                    //--------zonescene
                    string spceNameSql = string.Format("create table zonescene{0}(ID AutoIncrement not null primary key,listName string, zid int not null default 0,pic string,remark string,linkType int not null default 0,wechatID int not null default 0,OrderNum int not null default 0,Enable int not null default 0)", roomID);
                    // Scene data uses zonescene for the names and three target tables with one
                    // shared layout, zscene, zsceneOFF and zsceneUP, all linked through sceneid.
                    // In these tables dtype is a text column.
                    clsDataConnect.ExceSql(spceNameSql);
                    //--------ZScene
                    string zsceneSql = string.Format("create table zscene{0}(ID AutoIncrement not null primary key,SubNet int not null default 0, Devid int not null default 0,dtype string not null default 0,object1 int not null default 0,object2 int not null default 0,sceneid int not null default 0,remark memo)", roomID);
                    clsDataConnect.ExceSql(zsceneSql);
                    //--ZSceneOFF
                    string specSceneOffSql = string.Format("create table zsceneOFF{0}(ID AutoIncrement not null primary key,SubNet int not null default 0, Devid int not null default 0,dtype string not null default 0,object1 int not null default 0,object2 int not null default 0,sceneid int not null default 0,remark memo)", roomID);
                    clsDataConnect.ExceSql(specSceneOffSql);
                    //--ZSceneUP
                    string specSceneUPSql = string.Format("create table zsceneUP{0}(ID AutoIncrement not null primary key,SubNet int not null default 0, Devid int not null default 0,dtype string not null default 0,object1 int not null default 0,object2 int not null default 0,sceneid int not null default 0,remark memo)", roomID);
                    clsDataConnect.ExceSql(specSceneUPSql);
                    string zoneSceneString = getAppointedStringValue(allString, "#deviceScreen*" + deviceName, "#Enddevice");
                    zoneSceneString = zoneSceneString.Trim();
                    if (zoneSceneString != null && zoneSceneString != "\n" && zoneSceneString != "")
                    {
                        string[] specScreenArr = zoneSceneString.Split('\n');
                        for (int spc = 0; spc < specScreenArr.Length; spc++)
                        {
                            string[] oneString = specScreenArr[spc].Split(',');
                            string psID = ""; string orderName = ""; string backImageName = ""; string backImage = "0";
                            string linktype = "0";
                            string backImageName_value = ""; 
                            int psLinkID = 0;
                            // Scene lines are 'id,name,imageName,zid,linkType'. The image name is
                            // stored in pic, and the same name with '.png' appended goes into
                            // remark; for example 'home' gives 'home.png'.
                            if (oneString != null && oneString.Length > 0) psID = oneString[0].Replace("\r", "");
                            if (oneString != null && oneString.Length > 1) orderName = oneString[1].Replace("\r", "");
                            if (oneString != null && oneString.Length > 2) backImageName = oneString[2].Replace("\r", "");
                            if (oneString != null && oneString.Length > 3) backImage = oneString[3].Replace("\r", "");
                            if (oneString != null && oneString.Length > 4) linktype = oneString[4].Replace("\r", "");
                            int backImageName_pic_id;
                            // Copies the scene image into the program's Scene_images folder. The
                            // zonescene row stores the name rather than the id returned here.
                            pictureCopy_Scene(backImageName, out backImageName_pic_id, fromExeFolder_Or_ExportBackUpFolder);
                            backImageName_value = backImageName + ".png";
                            // zid, pic, remark and linkType come from fields 3, 2, 2 and 4, and
                            // only zid and linkType are numeric.
                            string screenTbString = string.Format("insert into zonescene{0}(listName,zid,pic,remark,linkType) values('{1}',{2},'{3}','{4}',{5})", roomID, toSqlText(orderName), toSqlNumber(backImage), toSqlText(backImageName), toSqlText(backImageName_value), toSqlNumber(linktype));
                            psLinkID = clsDataConnect.getIdentity(screenTbString, "zonescene"+roomID);
                            //--1发生
                            string condictionStringst = getAppointedStringValue(allString, "#deviceObject*" + psID, "#Enddevice");
                            // Each scene has three target lists keyed by its id: '#deviceObject*',
                            // '#deviceObjectOFF*' and '#deviceObjectUP*', written to zscene,
                            // zsceneOFF and zsceneUP respectively.
                            condictionStringst = condictionStringst.Trim();
                            if (condictionStringst != null && condictionStringst != "\n" && condictionStringst != "")
                            {
                                string[] condictionData = condictionStringst.Split('\n');
                                for (int ds = 0; ds < condictionData.Length; ds++)
                                {
                                    string discOne = condictionData[ds];
                                    string[] discOneData = discOne.Split(',');
                                    string subNet = "0"; string devid = "0"; string dType = "0";
                                    string object1 = "0"; string object2 = "0"; string object3 = "0"; string object4 = "0";
                                    if (discOneData != null && discOneData.Length > 0) subNet = discOneData[0].Replace("\r", "");
                                    if (discOneData != null && discOneData.Length > 1) devid = discOneData[1].Replace("\r", "");
                                    if (discOneData != null && discOneData.Length > 2) dType = discOneData[2].Replace("\r", "");
                                    if (discOneData != null && discOneData.Length > 3) object1 = discOneData[3].Replace("\r", "");
                                    if (discOneData != null && discOneData.Length > 4) object2 = discOneData[4].Replace("\r", "");
                                    if (discOneData != null && discOneData.Length > 5) object3 = discOneData[5].Replace("\r", "");
                                    if (discOneData != null && discOneData.Length > 6) object4 = discOneData[6].Replace("\r", "");

                                    // dtype is quoted as text to match the string column, so it
                                    // passes through toSqlText rather than toSqlNumber.
                                    string trageerOneSql = string.Format("insert into zscene{0}(SubNet,Devid,dtype,object1,object2,sceneid) values({1},{2},'{3}',{4},{5},{6})"
                                    , roomID, toSqlNumber(subNet), toSqlNumber(devid), toSqlText(dType), toSqlNumber(object1), toSqlNumber(object2), psLinkID);
                                    clsDataConnect.ExceSql(trageerOneSql);
                                }
                            }
                            //--1取消
                            string condictionStringCancel = getAppointedStringValue(allString, "#deviceObjectOFF*" + psID, "#Enddevice");
                            condictionStringCancel = condictionStringCancel.Trim();
                            if (condictionStringCancel != null && condictionStringCancel != "\n" && condictionStringCancel != "")
                            {
                                string[] condictionData = condictionStringCancel.Split('\n');
                                for (int ds = 0; ds < condictionData.Length; ds++)
                                {
                                    string discOne = condictionData[ds];
                                    string[] discOneData = discOne.Split(',');
                                    string subNet = "0"; string devid = "0"; string dType = "0";
                                    string object1 = "0"; string object2 = "0"; string object3 = "0"; string object4 = "0";
                                    if (discOneData != null && discOneData.Length > 0) subNet = discOneData[0].Replace("\r", "");
                                    if (discOneData != null && discOneData.Length > 1) devid = discOneData[1].Replace("\r", "");
                                    if (discOneData != null && discOneData.Length > 2) dType = discOneData[2].Replace("\r", "");
                                    if (discOneData != null && discOneData.Length > 3) object1 = discOneData[3].Replace("\r", "");
                                    if (discOneData != null && discOneData.Length > 4) object2 = discOneData[4].Replace("\r", "");
                                    if (discOneData != null && discOneData.Length > 5) object3 = discOneData[5].Replace("\r", "");
                                    if (discOneData != null && discOneData.Length > 6) object4 = discOneData[6].Replace("\r", "");

                                    string trageerOneSql = string.Format("insert into zsceneOFF{0}(SubNet,Devid,dtype,object1,object2,sceneid) values({1},{2},'{3}',{4},{5},{6})"
                                    , roomID, toSqlNumber(subNet), toSqlNumber(devid), toSqlText(dType), toSqlNumber(object1), toSqlNumber(object2), psLinkID);
                                    clsDataConnect.ExceSql(trageerOneSql);
                                }
                            }
                            //--2取消
                            string condictionStringUp = getAppointedStringValue(allString, "#deviceObjectUP*" + psID, "#Enddevice");
                            condictionStringUp = condictionStringUp.Trim();
                            if (condictionStringUp != null && condictionStringUp != "\n" && condictionStringUp != "")
                            {
                                string[] condictionData = condictionStringUp.Split('\n');
                                for (int ds = 0; ds < condictionData.Length; ds++)
                                {
                                    string discOne = condictionData[ds];
                                    string[] discOneData = discOne.Split(',');
                                    string subNet = "0"; string devid = "0"; string dType = "0";
                                    string object1 = "0"; string object2 = "0"; string object3 = "0"; string object4 = "0";
                                    if (discOneData != null && discOneData.Length > 0) subNet = discOneData[0].Replace("\r", "");
                                    if (discOneData != null && discOneData.Length > 1) devid = discOneData[1].Replace("\r", "");
                                    if (discOneData != null && discOneData.Length > 2) dType = discOneData[2].Replace("\r", "");
                                    if (discOneData != null && discOneData.Length > 3) object1 = discOneData[3].Replace("\r", "");
                                    if (discOneData != null && discOneData.Length > 4) object2 = discOneData[4].Replace("\r", "");
                                    if (discOneData != null && discOneData.Length > 5) object3 = discOneData[5].Replace("\r", "");
                                    if (discOneData != null && discOneData.Length > 6) object4 = discOneData[6].Replace("\r", "");

                                    string trageerOneSql = string.Format("insert into zsceneUP{0}(SubNet,Devid,dtype,object1,object2,sceneid) values({1},{2},'{3}',{4},{5},{6})",
                                    roomID, toSqlNumber(subNet), toSqlNumber(devid), toSqlText(dType), toSqlNumber(object1), toSqlNumber(object2), psLinkID);
                                    clsDataConnect.ExceSql(trageerOneSql);
                                }
                            }
                        }
                    }
                    break;
                case "5":
                    // DVD lines are 'command,subnet,device,stype,object1,object2', normalized by
                    // getDVD_cotrltype and then getDVD_remark.
                    string dvdString = string.Format("create table dvd{0}(id AutoIncrement not null primary key,snet int not null default 0, sdevid int not null default 0,stype int not null default 2,object1 int not null default 0,object2 int not null default 0,cotrltype string,remark string,choose int not null default 0)", roomID);
                    clsDataConnect.ExceSql(dvdString);
                    //--------dvdControl
                    string dvdControlString = getAppointedStringValue(allString, "#deviceDVD*" + deviceName, "#Enddevice");
                    dvdControlString = dvdControlString.Trim();
                    if (dvdControlString != null && dvdControlString != "\n" && dvdControlString != "")
                    {
                        string[] dvdControlStringArr = dvdControlString.Split('\n');
                        for (int cal = 0; cal < dvdControlStringArr.Length; cal++)
                        {
                            string[] oneData = dvdControlStringArr[cal].Split(',');
                            string snet = "0"; string devid = "0"; string stype = "0";
                            string object1 = "0"; string object2 = "0"; string controlType = ""; string remark = "";
                            if (oneData != null && oneData.Length > 0) controlType = oneData[0].Replace("\r", "");
                            if (oneData != null && oneData.Length > 1) snet = oneData[1].Replace("\r", "");
                            if (oneData != null && oneData.Length > 2) devid = oneData[2].Replace("\r", "");
                            if (oneData != null && oneData.Length > 3) stype = oneData[3].Replace("\r", "");
                            if (oneData != null && oneData.Length > 4) object1 = oneData[4].Replace("\r", "");
                            if (oneData != null && oneData.Length > 5) object2 = oneData[5].Replace("\r", "");
                            controlType = getDVD_cotrltype(controlType);
                            remark = getDVD_remark(controlType);

                            // Lines whose normalized command is 'test1', 'test2' or 'test3' are
                            // skipped and write no row.
                            if(controlType != "test1" && controlType != "test2" && controlType != "test3")
                            {
                                string inSqlTb = string.Format("insert into dvd{0}(snet,sdevid,stype,object1,object2,cotrltype,remark) values({1},{2},{3},{4},{5},'{6}','{7}')",
                                    roomID, toSqlNumber(snet), toSqlNumber(devid), toSqlNumber(stype), toSqlNumber(object1), toSqlNumber(object2), toSqlText(controlType), toSqlText(remark));
                                clsDataConnect.ExceSql(inSqlTb);
                            }
                        }
                    }
                    break;
                case "6":
                     //--------curName
                    string curNameSql = string.Format("create table curName{0}(ID AutoIncrement not null primary key,allName string, aid int not null default 0,remark string)", roomID);
                    // Curtains use curName for each curtain and cur for its commands. ctrlobject
                    // is 1, 2 and 0 for the open, close and stop commands, as the inline notes
                    // mark them.
                    clsDataConnect.ExceSql(curNameSql);
                    //--------curList
                    string curListSql = string.Format("create table cur{0}(id AutoIncrement not null primary key,snet int not null default 0, sdevid int not null default 0,stype int not null default 0,object1 int not null default 0,object2 int not null default 0,curid int not null default 0,ctrlobject int not null default 0,remark memo)", roomID);
                    clsDataConnect.ExceSql(curListSql);
                    //Curname
                    string curTapGaugeString = getAppointedStringValue(allString, "#deviceCurtain*" + deviceName, "#Enddevice");
                    curTapGaugeString = curTapGaugeString.Trim();
                    if (curTapGaugeString != null && curTapGaugeString != "\n" && curTapGaugeString != "")
                    {
                        string[] curTapGaugeStringArr = curTapGaugeString.Split('\n');
                        for (int cal = 0; cal < curTapGaugeStringArr.Length; cal++)
                        {
                            string oneString = curTapGaugeStringArr[cal];
                            string[] oneData = oneString.Split(',');
                            int CurIdentity = 0;
                            // Curtain lines are 'id,name,?,status'. The name goes to allName and
                            // the status to aid, and the id selects the '#deviceCurtainObject*'
                            // block.
                            string id = "0"; string remark = ""; string orderStatus = "0";
                            if (oneData != null && oneData.Length > 0) id = oneData[0].Replace("\r", "");
                            if (oneData != null && oneData.Length > 1) remark = oneData[1].Replace("\r", "");
                            if (oneData != null && oneData.Length > 3) orderStatus = oneData[3].Replace("\r", "");
                            string sqlin = string.Format("insert into curName{0}(allName,aid) values('{1}',{2})",roomID,toSqlText(remark),toSqlNumber(orderStatus));
                            // The curtain identity becomes curid on every cur row for this
                            // curtain, including the padding rows below.
                            CurIdentity = clsDataConnect.getIdentity(sqlin,"curName" + roomID);
                            string sp = getAppointedStringValue(allString, "#deviceCurtainObject*" + id, "#Enddevice");
                            sp = sp.Trim();
                            if (sp != null && sp != "\n" && sp != "")
                            {
                                string[] spArr = sp.Split('\n');
                                for (int i = 0; i < spArr.Length; i++)
                                {
                                    // Only the first three object lines are used, in fixed order:
                                    // the first is open, the second close and the third stop.
                                    // Field 0 of each line is not read.
                                    if (i < 3)
                                    {
                                        string oneData_object = spArr[i];
                                        string[] oneData_objectArr = oneData_object.Split(',');
                                        string snet = "0"; string devid = "0"; string stype = "3";
                                        string object1 = "0"; string object2 = "0";
                                        if (oneData_objectArr != null && oneData_objectArr.Length > 1) snet = oneData_objectArr[1].Replace("\r", "");
                                        if (oneData_objectArr != null && oneData_objectArr.Length > 2) devid = oneData_objectArr[2].Replace("\r", "");
                                        if (oneData_objectArr != null && oneData_objectArr.Length > 3) stype = oneData_objectArr[3].Replace("\r", "");
                                        if (oneData_objectArr != null && oneData_objectArr.Length > 4) object1 = oneData_objectArr[4].Replace("\r", "");
                                        if (oneData_objectArr != null && oneData_objectArr.Length > 5) object2 = oneData_objectArr[5].Replace("\r", "");
                                        int ctrlObjInt = 0;
                                        if (i == 0) ctrlObjInt = 1;//打开命令
                                        if (i == 1) ctrlObjInt = 2;//关闭命令
                                        if (i == 2) ctrlObjInt = 0;//停止命令
                                        string sqlInTable = string.Format("insert into cur{0}(snet,sdevid,stype,object1,object2,curid,ctrlobject) values({1},{2},{3},{4},{5},{6},{7})",roomID, toSqlNumber(snet), toSqlNumber(devid), toSqlNumber(stype), toSqlNumber(object1), ctrlObjInt, CurIdentity, ctrlObjInt);
                                        clsDataConnect.ExceSql(sqlInTable);
                                    }
                                }
                                // Missing commands are padded. One line adds close and stop rows,
                                // and two lines add a stop row, so each curtain ends with three
                                // cur rows when its block has one to three lines.
                                if (spArr.Length == 1)//只有一个，增加模式2：关闭--模式3：停止
                                {
                                    string sqlInTable1 = string.Format("insert into cur{0}(stype,object2,curid,ctrlobject) values({1},{2},{3},{4})",roomID, 3, 2, CurIdentity, 2);
                                    clsDataConnect.ExceSql(sqlInTable1);
                                    string sqlInTable2 = string.Format("insert into cur{0}(stype,object2,curid,ctrlobject) values({1},{2},{3},{4})",roomID, 3, 0, CurIdentity, 0);
                                    clsDataConnect.ExceSql(sqlInTable2);
                                }
                                else if (spArr.Length == 2)//只有两个，增加模式3：停止
                                {
                                    string sqlInTable1 = string.Format("insert into cur{0}(stype,object2,curid,ctrlobject) values({1},{2},{3},{4})",roomID, 3, 0, CurIdentity, 0);
                                    clsDataConnect.ExceSql(sqlInTable1);
                                }
                            }
                            else
                            {
                                // Without an object block, all three commands are written with
                                // stype 3 and no subnet or device, which then take the table
                                // default of 0.
                                string sqlInTable1 = string.Format("insert into cur{0}(stype,object2,curid,ctrlobject) values({1},{2},{3},{4})",roomID, 3, 1, CurIdentity, 1);
                                clsDataConnect.ExceSql(sqlInTable1);
                                string sqlInTable2 = string.Format("insert into cur{0}(stype,object2,curid,ctrlobject) values({1},{2},{3},{4})",roomID, 3, 2, CurIdentity, 2);
                                clsDataConnect.ExceSql(sqlInTable2);
                                string sqlInTable3 = string.Format("insert into cur{0}(stype,object2,curid,ctrlobject) values({1},{2},{3},{4})",roomID, 3, 0, CurIdentity, 0);
                                clsDataConnect.ExceSql(sqlInTable3);
                            }
                        }
                    }
                    break;
                case "7":
                    //-musicName--audioName
                    string audioNameSql = string.Format("create table musicName{0}(id AutoIncrement not null primary key,musicName string,snet int not null default 0,sdevid int not null default 0,zoneid int not null default 1,musictype int not null default 1,sdcard int not null default 1,radio int not null default 1,audio int not null default 1,nas int not null default 1,z_audio int not null default 0)", roomID);
                    // The table defaults differ from this code's defaults; for example sdcard is 1
                    // in the table but '0' here. The code values win, because every column is
                    // written explicitly.
                    clsDataConnect.ExceSql(audioNameSql);
                    // Looks first for the fixed '#deviceAudio*audio' header and falls back to a
                    // header with the device name only when that block is empty.
                    string audioString = getAppointedStringValue(allString, "#deviceAudio*audio", "#Enddevice");
                    audioString = audioString.Trim();
                    if (audioString == null || audioString == "\n" || audioString == "")
                    {
                        audioString = getAppointedStringValue(allString, "#deviceAudio*" + deviceName, "#Enddevice");
                        audioString = audioString.Trim();
                    }
                    if (audioString != null && audioString != "\n" && audioString != "")
                    {
                        string[] audioControlTypeArr = audioString.Split('\n');
                        for (int cal = 0; cal < audioControlTypeArr.Length; cal++)
                        {

                            string[] oneAudioString = audioControlTypeArr[cal].Split(',');
                            string snet = "0"; string devid = "0"; string zoneid = "0";
                            string musictype = "1"; string musicName = "";
                            string sdcard = "0"; string radio = "0";
                            string audio = "0"; string nas = "0"; string z_audio = "0";
                            // Field order is
                            // 'subnet,device,zone,name,sdcard,radio,audio,nas,z_audio,type'. The
                            // type sits last in the line even though its column comes earlier in
                            // the table.
                            if (oneAudioString != null && oneAudioString.Length > 0) snet = oneAudioString[0].Replace("\r", "");
                            if (oneAudioString != null && oneAudioString.Length > 1) devid = oneAudioString[1].Replace("\r", "");
                            if (oneAudioString != null && oneAudioString.Length > 2) zoneid = oneAudioString[2].Replace("\r", "");
                            if (oneAudioString != null && oneAudioString.Length > 3) musicName = oneAudioString[3].Replace("\r", "");
                            if (oneAudioString != null && oneAudioString.Length > 4) sdcard = oneAudioString[4].Replace("\r", "");
                            if (oneAudioString != null && oneAudioString.Length > 5) radio = oneAudioString[5].Replace("\r", "");
                            if (oneAudioString != null && oneAudioString.Length > 6) audio = oneAudioString[6].Replace("\r", "");
                            if (oneAudioString != null && oneAudioString.Length > 7) nas = oneAudioString[7].Replace("\r", "");
                            if (oneAudioString != null && oneAudioString.Length > 8) z_audio = oneAudioString[8].Replace("\r", "");
                            if (oneAudioString != null && oneAudioString.Length > 9) musictype = oneAudioString[9].Replace("\r", "");

                            string sqlIn = string.Format("insert into musicName{0}(musicName,snet,sdevid,zoneid,musictype,sdcard,radio,audio,nas,z_audio) values('{1}',{2},{3},{4},{5},{6},{7},{8},{9},{10})"
                                , roomID, toSqlText(musicName), toSqlNumber(snet), toSqlNumber(devid), toSqlNumber(zoneid), toSqlNumber(musictype), toSqlNumber(sdcard), toSqlNumber(radio), toSqlNumber(audio), toSqlNumber(nas), toSqlNumber(z_audio));
                            clsDataConnect.ExceSql(sqlIn);
                        }
                    }
                    break;
                case "8":
                    //--------multisoure
                    string multiOriginalSql = string.Format("create table multiName{0}(id AutoIncrement not null primary key,multiName string,choose int not null default 1,remarks string)", roomID);
                    clsDataConnect.ExceSql(multiOriginalSql);
                    //--------multiData
                    string multiDataSql = string.Format("create table multiData{0}(ID AutoIncrement not null primary key,SubNet int not null default 0, Devid int not null default 0,dtype int not null default 0,object1 int not null default 0,object2 int not null default 0,mulid int not null default 0,remarks string)", roomID);
                    clsDataConnect.ExceSql(multiDataSql);
                    // Same fallback rule: the fixed '#deviceMedia*多媒体' block is tried first, then
                    // the block named after the device.
                    string mediaString = getAppointedStringValue(allString, "#deviceMedia*多媒体", "#Enddevice");
                    mediaString = mediaString.Trim();
                    if (mediaString == null || mediaString == "\n" || mediaString == "")
                    {
                        mediaString = getAppointedStringValue(allString, "#deviceMedia*" + deviceName, "#Enddevice");
                        mediaString = mediaString.Trim();
                    }
                    if (mediaString != null && mediaString != "\n" && mediaString != "")
                    {
                        //--mediaControl--和这个23特殊
                        string[] mediaControlcontolArr = mediaString.Split('\n');
                        for (int cal = 0; cal < mediaControlcontolArr.Length; cal++)
                        {
                            string[] oneMediaString = mediaControlcontolArr[cal].Split(',');
                            string snet = "0";
                            string multiName = ""; string serialID = "";
                            int multiIndex = 0;
                            // Media lines are 'key,command'. The key selects the
                            // '#deviceMediaObject*' target block, and the command must be one that
                            // getMedia_multiName knows, or the whole line is skipped.
                            if (oneMediaString != null && oneMediaString.Length > 0) snet = oneMediaString[0].Replace("\r", "");
                            if (oneMediaString != null && oneMediaString.Length > 1) serialID = oneMediaString[1].Replace("\r", "");
                            multiName = getMedia_multiName(serialID);
                            if (multiName != null)
                            {
                                //multiName
                                string sqlIn = string.Format("insert into multiName{0}(multiName) values('{1}')", roomID, toSqlText(multiName));
                                // The multiName identity is written as mulid on each target row,
                                // and the command name is also copied into each target's remarks.
                                multiIndex = clsDataConnect.getIdentity(sqlIn, "multiName" + roomID);
                                string mediaObjectString = getAppointedStringValue(allString, "#deviceMediaObject*" + snet, "#Enddevice");
                                mediaObjectString = mediaObjectString.Trim();
                                if (mediaObjectString != null && mediaObjectString != "\n" && mediaObjectString != "")
                                {
                                    string[] camInArr = mediaObjectString.Split('\n');
                                    for (int camc = 0; camc < camInArr.Length; camc++)
                                    {
                                        string discOne = camInArr[camc];
                                        string[] discOneData = discOne.Split(',');
                                        // dtype defaults to '2' here when a target line has fewer
                                        // than three fields.
                                        string subNet = "0"; string devid_ = "0"; string dType = "2";
                                        string object1_ = "0"; string object2_ = "0";
                                        if (discOneData != null && discOneData.Length > 0) subNet = discOneData[0].Replace("\r", "");
                                        if (discOneData != null && discOneData.Length > 1) devid_ = discOneData[1].Replace("\r", "");
                                        if (discOneData != null && discOneData.Length > 2) dType = discOneData[2].Replace("\r", "");
                                        if (discOneData != null && discOneData.Length > 3) object1_ = discOneData[3].Replace("\r", "");
                                        if (discOneData != null && discOneData.Length > 4) object2_ = discOneData[4].Replace("\r", "");
                                        string inS = string.Format("insert into multiData{0}(SubNet,Devid,dtype,object1,object2,mulid,remarks) values({1},{2},{3},{4},{5},{6},'{7}')", roomID, toSqlNumber(subNet), toSqlNumber(devid_), toSqlNumber(dType), toSqlNumber(object1_), toSqlNumber(object2_), multiIndex, toSqlText(multiName));
                                        clsDataConnect.ExceSql(inS);
                                    }
                                }
                            }
                        }
                    }
                    break;
                case "9":
                    //amplifier
                    string amplifierTableSql = string.Format("create table amplifier{0}(id AutoIncrement not null primary key,snet int not null default 0, sdevid int not null default 0,stype int not null default 2,object1 int not null default 0,object2 int not null default 0,cotrltype string,remark string,choose int not null default 0)", roomID);
                    // Amplifier lines follow the DVD layout and are normalized by getPA_cotrltype
                    // and getPA_remark. Unlike the DVD case, no commands are skipped.
                    clsDataConnect.ExceSql(amplifierTableSql);
                    //patControl
                    string patControlString = getAppointedStringValue(allString, "#devicePA*" + deviceName, "#Enddevice");
                    patControlString = patControlString.Trim();
                    if (patControlString != null && patControlString != "\n" && patControlString != "")
                    {
                        string[] amplifierLines = patControlString.Split('\n');
                        for (int cal = 0; cal < amplifierLines.Length; cal++)
                        {
                            string[] oneData = amplifierLines[cal].Split(',');
                            string snet = "0"; string devid = "0"; string stype = "2";
                            string object1 = "0"; string object2 = "0"; string controlType = ""; string remark = "";
                            if (oneData != null && oneData.Length > 0) controlType = oneData[0].Replace("\r", "");
                            if (oneData != null && oneData.Length > 1) snet = oneData[1].Replace("\r", "");
                            if (oneData != null && oneData.Length > 2) devid = oneData[2].Replace("\r", "");
                            if (oneData != null && oneData.Length > 3) stype = oneData[3].Replace("\r", "");
                            if (oneData != null && oneData.Length > 4) object1 = oneData[4].Replace("\r", "");
                            if (oneData != null && oneData.Length > 5) object2 = oneData[5].Replace("\r", "");
                            controlType = getPA_cotrltype(controlType);
                            remark = getPA_remark(controlType);
                            string inSqlTb = string.Format("insert into amplifier{0}(snet,sdevid,stype,object1,object2,cotrltype,remark) values({1},{2},{3},{4},{5},'{6}','{7}')",
                                    roomID, toSqlNumber(snet), toSqlNumber(devid), toSqlNumber(stype), toSqlNumber(object1), toSqlNumber(object2), toSqlText(controlType), toSqlText(remark));
                            clsDataConnect.ExceSql(inSqlTb);
                        }
                    }
                    break;
                case "10":
                    //--------cameraList
                    string cameraTableSql = string.Format("create table camera{0}(id AutoIncrement not null primary key,caName string,caType string,caIP string,caIO string,caAdmin string,caPW string,caURL string,caTongDao string,caTongDaoNum string,remarks string,remoteType int not null default 0,remoteCode string)", roomID);
                    // Camera entries, again with the fixed '#deviceCamera*摄像监控' header tried
                    // before the one named after the device.
                    clsDataConnect.ExceSql(cameraTableSql);

                    string cameraString = getAppointedStringValue(allString, "#deviceCamera*摄像监控", "#Enddevice");
                    cameraString = cameraString.Trim();
                    if (cameraString == null || cameraString == "\n" || cameraString == "")
                    {
                        cameraString = getAppointedStringValue(allString, "#deviceCamera*" + deviceName, "#Enddevice");
                        cameraString = cameraString.Trim();
                    }
                    if (cameraString != null && cameraString != "\n" && cameraString != "")
                    {
                        string[] cameraLines = cameraString.Split('\n');
                        for (int scc = 0; scc < cameraLines.Length; scc++)
                        {
                            string chileName = "";
                            string chileType = "1";
                            string caIP = ""; string caIO = ""; string caAdmin = ""; string caPW = "";
                            string caURL = ""; string caTongDao = ""; string caTongDaoNum = "";
                            string remarks = ""; string remoteType = "0"; string remoteCode = ""; 
                            string[] chileScreenData = cameraLines[scc].Split(',');
                            // Lines start with 'name,type'. Type '2' continues with
                            // 'url,user,password'; any other type continues with
                            // 'ip,io,user,password,channel,channelCount,remoteType,remoteCode'.
                            if (chileScreenData != null && chileScreenData.Length > 0) chileName = chileScreenData[0].Replace("\r", "");
                            if (chileScreenData != null && chileScreenData.Length > 1) chileType = chileScreenData[1].Replace("\r", "");
                            
                            if (chileType == "2")//url视频
                            {
                                if (chileScreenData != null && chileScreenData.Length > 2) caURL = chileScreenData[2].Replace("\r", "");
                                if (chileScreenData != null && chileScreenData.Length > 3) caAdmin = chileScreenData[3].Replace("\r", "");
                                if (chileScreenData != null && chileScreenData.Length > 4) caPW = chileScreenData[4].Replace("\r", "");
                            }
                            else
                            {
                                if (chileScreenData != null && chileScreenData.Length > 2) caIP = chileScreenData[2].Replace("\r", "");
                                if (chileScreenData != null && chileScreenData.Length > 3) caIO = chileScreenData[3].Replace("\r", "");
                                if (chileScreenData != null && chileScreenData.Length > 4) caAdmin = chileScreenData[4].Replace("\r", "");
                                if (chileScreenData != null && chileScreenData.Length > 5) caPW = chileScreenData[5].Replace("\r", "");
                                if (chileScreenData != null && chileScreenData.Length > 6) caTongDao = chileScreenData[6].Replace("\r", "");
                                if (chileScreenData != null && chileScreenData.Length > 7) caTongDaoNum = chileScreenData[7].Replace("\r", "");
                                if (chileScreenData != null && chileScreenData.Length > 8) remoteType = chileScreenData[8].Replace("\r", "");
                                if (chileScreenData != null && chileScreenData.Length > 9) remoteCode = chileScreenData[9].Replace("\r", "");
                            }
                            // Every column except remoteType is written as quoted text, so the
                            // camera type is stored as text, for example '2'.
                            string airctrlobjString = string.Format("insert into camera{0}(caName,caType,caIP,caIO,caAdmin,caPW,caURL,caTongDao,caTongDaoNum,remarks,remoteType,remoteCode) values('{1}','{2}','{3}','{4}','{5}','{6}','{7}','{8}','{9}','{10}',{11},'{12}')",
                                roomID, toSqlText(chileName), toSqlText(chileType), toSqlText(caIP), toSqlText(caIO), toSqlText(caAdmin), toSqlText(caPW), toSqlText(caURL), toSqlText(caTongDao), toSqlText(caTongDaoNum), toSqlText(remarks), toSqlNumber(remoteType), toSqlText(remoteCode));
                            clsDataConnect.ExceSql(airctrlobjString);
                        }
                    }
                    break;
                case "11"://安防
                    //----security
                    string secLogInSql = string.Format("create table securityName{0}(ID AutoIncrement not null primary key,secuName string,snet int not null default 0,sdevid int not null default 0,zoneID int not null default 0,pwd string)", roomID);
                    // Security uses four tables: securityName for panels, securityZone for zones,
                    // securityObj for the modes of each zone and securityState for sensor points.
                    clsDataConnect.ExceSql(secLogInSql);
                    //----zone
                    string secLogInZoneSql = string.Format("create table securityZone{0}(ID AutoIncrement not null primary key,zoneName string,zoneID int not null default 0,remark string)", roomID);
                    clsDataConnect.ExceSql(secLogInZoneSql);
                    //----- mode
                    string secLogInModeSql = string.Format("create table securityObj{0}(ID AutoIncrement not null primary key,ModeName string, Modeid int not null default 0,onlines int not null default 0,zoneID int not null default 0,remark string)", roomID);
                    clsDataConnect.ExceSql(secLogInModeSql);
                    //-------states
                    string secLogInStateSql = string.Format("create table securityState{0}(ID AutoIncrement not null primary key,DiviceName string,Remarks string,snetID int not null default 0,sdevID int not null default 0,DryContact int not null default 0,ConectTo string,ZoneID int not null default 0,memos string)", roomID);
                    clsDataConnect.ExceSql(secLogInStateSql);

                    string dssString = getAppointedStringValue(allString, "#deviceSecurity*" + deviceName, "#Enddevice");
                    dssString = dssString.Trim();
                    if (dssString != null && dssString != "\n" && dssString != "")
                    {
                        string[] folorArr = dssString.Split('\n');
                        for (int cal = 0; cal < folorArr.Length; cal++)
                        {
                            string[] oneFloor = folorArr[cal].Split(',');
                            // Panel lines are 'id,name,subnet,device,password'. The password
                            // defaults to '000000' when the field is missing.
                            string psID = ""; string orderName = ""; string snIds = "0"; string devIds = "0";
                            string pwds = "000000";
                            if (oneFloor != null && oneFloor.Length > 0) psID = oneFloor[0].Replace("\r", "");
                            if (oneFloor != null && oneFloor.Length > 1) orderName = oneFloor[1].Replace("\r", "");
                            if (oneFloor != null && oneFloor.Length > 2) snIds = oneFloor[2].Replace("\r", "");
                            if (oneFloor != null && oneFloor.Length > 3) devIds = oneFloor[3].Replace("\r", "");
                            if (oneFloor != null && oneFloor.Length > 4) pwds = oneFloor[4].Replace("\r", "");

                            string logInSql = string.Format("insert into securityName{0}(secuName,snet,sdevid,pwd) values('{1}',{2},{3},'{4}')", roomID, toSqlText(orderName), toSqlNumber(snIds), toSqlNumber(devIds), toSqlText(pwds));
                            clsDataConnect.ExceSql(logInSql);
                        }
                    }
                    //zonez
                    string securityZoneString = getAppointedStringValue(allString, "#deviceSecurityZone*区域", "#Enddevice");
                    // Zones come from the fixed '#deviceSecurityZone*区域' block. Lines are
                    // 'id,name,zoneNumber', and the zone number keys the '#deviceSecurityMode*'
                    // block for that zone.
                    securityZoneString = securityZoneString.Trim();
                    if (securityZoneString != null && securityZoneString != "\n" && securityZoneString != "")
                    {
                        string[] securityZoneArr = securityZoneString.Split('\n');
                        for (int cal = 0; cal < securityZoneArr.Length; cal++)
                        {
                            string[] oneFloor = securityZoneArr[cal].Split(',');
                            string psID = "";string names = ""; string zoneIds = "";
                            if (oneFloor != null && oneFloor.Length > 0) psID = oneFloor[0].Replace("\r", "");
                            if (oneFloor != null && oneFloor.Length > 1) names = oneFloor[1].Replace("\r", "");
                            if (oneFloor != null && oneFloor.Length > 2) zoneIds = oneFloor[2].Replace("\r", "");
                            string logInZoneSql = string.Format("insert into securityZone{0}(zoneName,zoneID) values('{1}',{2})",roomID,toSqlText(names),toSqlNumber(zoneIds));
                            clsDataConnect.ExceSql(logInZoneSql);
                            string securityModeString = getAppointedStringValue(allString, "#deviceSecurityMode*" + zoneIds, "#Enddevice");
                            securityModeString = securityModeString.Trim();
                            if (securityModeString != null && securityModeString != "\n" && securityModeString != "")
                            {
                                string[] sAResult = securityModeString.Split('\n');
                                for (int si = 0; si < sAResult.Length; si++)
                                {
                                    string[] oneGResult = sAResult[si].Split(',');
                                    string psIDs = "";
                                    string secMethod = "";
                                    string secStatus = "1";
                                    string zoneIdMd = "0";
                                    if(oneGResult != null && oneGResult.Length > 0)  psIDs = oneGResult[0].Replace("\r","");
                                    if(oneGResult != null && oneGResult.Length > 1)  secMethod = oneGResult[1].Replace("\r","");
                                    if(oneGResult != null && oneGResult.Length > 2)  secStatus = oneGResult[2].Replace("\r","");
                                    if(oneGResult != null && oneGResult.Length > 3)  zoneIdMd = oneGResult[3].Replace("\r","");
                                    // Mode lines are 'id,name,status,extra'. The name goes to
                                    // ModeName, the status to Modeid and the fourth field to
                                    // onlines, while zoneID takes the zone number from the
                                    // enclosing zone line.
                                    string logInModeSql = string.Format("insert into securityObj{0}(ModeName,Modeid,onlines,zoneID) values('{1}',{2},{3},{4})",roomID, toSqlText(secMethod), toSqlNumber(secStatus),toSqlNumber(zoneIdMd),toSqlNumber(zoneIds));
                                    clsDataConnect.ExceSql(logInModeSql);
                                }
                            }
                        }
                    }
                   
                    //---------防区详情
                    string alarmAreaString = getAppointedStringValue(allString, "#deviceSecurityStates*安防状态", "#Enddevice");
                    // Sensor points are lines 'name,subnet,device,contact,zone,remark'. The fifth
                    // field goes into ConectTo as text and the sixth into Remarks.
                    alarmAreaString = alarmAreaString.Trim();
                    if (alarmAreaString != null && alarmAreaString != "\n" && alarmAreaString != "")
                    {
                        string[] alarmAreaArr = alarmAreaString.Split('\n');
                        for (int cal = 0; cal < alarmAreaArr.Length; cal++)
                        {
                            string[] oneResult = alarmAreaArr[cal].Split(',');
                            string keyDes = "";
                            string triger = "";
                            string snkey = "";
                            string turlkey = "";
                            string addrkey = "";
                            string zoneID = "";
                            if (oneResult != null && oneResult.Length > 0) keyDes = oneResult[0].Replace("\r", "");
                            if (oneResult != null && oneResult.Length > 1) snkey = oneResult[1].Replace("\r", "");
                            if (oneResult != null && oneResult.Length > 2) turlkey = oneResult[2].Replace("\r", "");
                            if (oneResult != null && oneResult.Length > 3) addrkey = oneResult[3].Replace("\r", "");
                            if (oneResult != null && oneResult.Length > 4) zoneID = oneResult[4].Replace("\r", "");
                            if (oneResult != null && oneResult.Length > 5) triger = oneResult[5].Replace("\r", "");
                            string logInModeSql = string.Format("insert into securityState{0}(DiviceName,Remarks,snetID,sdevID,DryContact,ConectTo) values('{1}','{2}',{3},{4},{5},'{6}')", roomID, toSqlText(keyDes), toSqlText(triger), toSqlNumber(snkey),toSqlNumber(turlkey),toSqlNumber(addrkey),toSqlText(zoneID));
                            clsDataConnect.ExceSql(logInModeSql);
                        }
                    }
                    break;
                case "12":
                    //--------hdPlayer
                    string hdplayerDataSql = string.Format("create table hdplayer{0}(id AutoIncrement not null primary key,snet int not null default 0, sdevid int not null default 0,stype int not null default 2,object1 int not null default 0,object2 int not null default 0,cotrltype string,remark string,choose int not null default 0)", roomID);
                    // HD player lines follow the DVD layout. The same 'test1' to 'test3' commands
                    // are skipped after getHDPlayer_cotrltype.
                    clsDataConnect.ExceSql(hdplayerDataSql);
                    //--------hdplayerControl
                    string hdplayerControlString = getAppointedStringValue(allString, "#device蓝光*" + deviceName, "#Enddevice");
                    hdplayerControlString = hdplayerControlString.Trim();
                    if (hdplayerControlString != null && hdplayerControlString != "\n" && hdplayerControlString != "")
                    {
                        string[] hdplayerControlStringArr = hdplayerControlString.Split('\n');
                        for (int cal = 0; cal < hdplayerControlStringArr.Length; cal++)
                        {
                            string[] oneData = hdplayerControlStringArr[cal].Split(',');
                            string snet = "0"; string devid = "0"; string stype = "2";
                            string object1 = "0"; string object2 = "0"; string controlType = ""; string remark = "";
                            if (oneData != null && oneData.Length > 0) controlType = oneData[0].Replace("\r", "");
                            if (oneData != null && oneData.Length > 1) snet = oneData[1].Replace("\r", "");
                            if (oneData != null && oneData.Length > 2) devid = oneData[2].Replace("\r", "");
                            if (oneData != null && oneData.Length > 3) stype = oneData[3].Replace("\r", "");
                            if (oneData != null && oneData.Length > 4) object1 = oneData[4].Replace("\r", "");
                            if (oneData != null && oneData.Length > 5) object2 = oneData[5].Replace("\r", "");
                            controlType = getHDPlayer_cotrltype(controlType);
                            remark = getHDPlayer_remark(controlType);

                            if (controlType != "test1" && controlType != "test2" && controlType != "test3")
                            {
                                string inSqlTb = string.Format("insert into hdplayer{0}(snet,sdevid,stype,object1,object2,cotrltype,remark) values({1},{2},{3},{4},{5},'{6}','{7}')",
                                    roomID, toSqlNumber(snet), toSqlNumber(devid), toSqlNumber(stype), toSqlNumber(object1), toSqlNumber(object2), toSqlText(controlType), toSqlText(remark));
                                clsDataConnect.ExceSql(inSqlTb);
                            }
                        }
                    }
                    break;
                case "13":
                    //--------projector
                    string projectorDataSql = string.Format("create table projector{0}(id AutoIncrement not null primary key,snet int not null default 0, sdevid int not null default 0,stype int not null default 2,object1 int not null default 0,object2 int not null default 0,cotrltype string,remark string,choose int not null default 0)", roomID);
                    // Projector lines use the same layout and are normalized by
                    // getProjector_cotrltype and getProjector_remark, with no commands skipped.
                    clsDataConnect.ExceSql(projectorDataSql);
                    //--------projectorControl
                    string projectorControlString = getAppointedStringValue(allString, "#deviceTYJ*" + deviceName, "#Enddevice");
                    projectorControlString = projectorControlString.Trim();
                    if (projectorControlString != null && projectorControlString != "\n" && projectorControlString != "")
                    {
                        string[] projectorControlStringArr = projectorControlString.Split('\n');
                        for (int cal = 0; cal < projectorControlStringArr.Length; cal++)
                        {
                            string[] oneData = projectorControlStringArr[cal].Split(',');
                            string snet = "0"; string devid = "0"; string stype = "2";
                            string object1 = "0"; string object2 = "0"; string controlType = ""; string remark = "";
                            if (oneData != null && oneData.Length > 0) controlType = oneData[0].Replace("\r", "");
                            if (oneData != null && oneData.Length > 1) snet = oneData[1].Replace("\r", "");
                            if (oneData != null && oneData.Length > 2) devid = oneData[2].Replace("\r", "");
                            if (oneData != null && oneData.Length > 3) stype = oneData[3].Replace("\r", "");
                            if (oneData != null && oneData.Length > 4) object1 = oneData[4].Replace("\r", "");
                            if (oneData != null && oneData.Length > 5) object2 = oneData[5].Replace("\r", "");
                            controlType = getProjector_cotrltype(controlType);
                            remark = getProjector_remark(controlType);

                            string inSqlTb = string.Format("insert into projector{0}(snet,sdevid,stype,object1,object2,cotrltype,remark) values({1},{2},{3},{4},{5},'{6}','{7}')",
                                    roomID, toSqlNumber(snet), toSqlNumber(devid), toSqlNumber(stype), toSqlNumber(object1), toSqlNumber(object2), toSqlText(controlType), toSqlText(remark));
                            clsDataConnect.ExceSql(inSqlTb);
                        }
                    }

                    break;
                case "14"://232
                    //------232-fenqu
                    string disCDataSql = string.Format("create table 232fenqu{0}(id AutoIncrement not null primary key,snet int not null default 0, sdevid int not null default 0,stype int not null default 0,object1 int not null default 0,object2 int not null default 0,cotrltype string,remark string)", roomID);
                    // This device type uses two tables: 232fenqu for each section and 232player
                    // for that section's commands, linked by fenquID.
                    clsDataConnect.ExceSql(disCDataSql);
                    //--------232player
                    string player232dataSql = string.Format("create table 232player{0}(id AutoIncrement not null primary key,snet int not null default 0, sdevid int not null default 0,stype int not null default 0,object1 int not null default 0,object2 int not null default 0,cotrltype string,remark string,fenquID int not null default 0)", roomID);
                    clsDataConnect.ExceSql(player232dataSql);
                    //--------232playercDControl
                    string player232disCString = getAppointedStringValue(allString, "#device232play*" + deviceName, "#Enddevice");
                    player232disCString = player232disCString.Trim();
                    if (player232disCString != null && player232disCString != "\n" && player232disCString != "")
                    {
                        string[] player232DCArr = player232disCString.Split('\n');
                        for (int cal = 0; cal < player232DCArr.Length; cal++)
                        {
                            string[] oneData = player232DCArr[cal].Split(',');
                            string snet = "0"; string devid = "0"; string stype = "2";
                            string object1 = "0"; string object2 = "0";
                            string orderNum = ""; string orderName = "";
                            int fenquIdentity = 0;
                            // Section lines are 'key,name,subnet,device,stype,object1,object2'.
                            // The name is stored as remark, and the key selects the
                            // '#deviceObjectSection*' command block.
                            if (oneData != null && oneData.Length > 0) orderNum = oneData[0].Replace("\r", "");
                            if (oneData != null && oneData.Length > 1) orderName = oneData[1].Replace("\r", "");
                            if (oneData != null && oneData.Length > 2) snet = oneData[2].Replace("\r", "");
                            if (oneData != null && oneData.Length > 3) devid = oneData[3].Replace("\r", "");
                            if (oneData != null && oneData.Length > 4) stype = oneData[4].Replace("\r", "");
                            if (oneData != null && oneData.Length > 5) object1 = oneData[5].Replace("\r", "");
                            if (oneData != null && oneData.Length > 6) object2 = oneData[6].Replace("\r", "");

                            string inSqlTb = string.Format("insert into 232fenqu{0}(snet,sdevid,stype,object1,object2,cotrltype,remark) values({1},{2},{3},{4},{5},'{6}','{7}')",
                                    roomID, toSqlNumber(snet), toSqlNumber(devid), toSqlNumber(stype), toSqlNumber(object1), toSqlNumber(object2), "", toSqlText(orderName));
                            // The section identity becomes fenquID on each command row from its
                            // block.
                            fenquIdentity = clsDataConnect.getIdentity(inSqlTb, "232fenqu" + roomID);
                            
                            string player232disCDataString = getAppointedStringValue(allString, "#deviceObjectSection*" + orderNum, "#Enddevice");
                            player232disCDataString = player232disCDataString.Trim();
                            if (player232disCDataString != null && player232disCDataString != "\n" && player232disCDataString != "")
                            {
                                string[] player232disCDataStringArr = player232disCDataString.Split('\n');
                                for (int ciii = 0; ciii < player232disCDataStringArr.Length; ciii++)
                                {
                                    string[] oneData444 = player232disCDataStringArr[ciii].Split(',');
                                    string snet444 = "0"; string devid444 = "0"; string stype444 = "2";
                                    string object1444 = "0"; string object2444 = "0";
                                    string controlType444 = ""; string remakName444 = "";
                                    if (oneData444 != null && oneData444.Length > 0) remakName444 = oneData444[0].Replace("\r", "");
                                    if (oneData444 != null && oneData444.Length > 1) snet444 = oneData444[1].Replace("\r", "");
                                    if (oneData444 != null && oneData444.Length > 2) devid444 = oneData444[2].Replace("\r", "");
                                    if (oneData444 != null && oneData444.Length > 3) stype444 = oneData444[3].Replace("\r", "");
                                    if (oneData444 != null && oneData444.Length > 4) object1444 = oneData444[4].Replace("\r", "");
                                    if (oneData444 != null && oneData444.Length > 5) object2444 = oneData444[5].Replace("\r", "");

                                    // Here the first field is a Chinese label that
                                    // get232Player_cotrltype maps to a command, for example '播放'
                                    // to 'Play'. The label itself is kept as remark.
                                    controlType444 = get232Player_cotrltype(remakName444);
                                    
                                    string inSqlTb444 = string.Format("insert into 232player{0}(snet,sdevid,stype,object1,object2,cotrltype,remark,fenquID) values({1},{2},{3},{4},{5},'{6}','{7}',{8})",
                                        roomID, toSqlNumber(snet444), toSqlNumber(devid444), toSqlNumber(stype444), toSqlNumber(object1444), toSqlNumber(object2444), toSqlText(controlType444), toSqlText(remakName444), fenquIdentity);
                                    clsDataConnect.ExceSql(inSqlTb444);
                                }
                            }
                        }
                    }
                    break;
                case "15":
                    //zuheTable
                    string zuheTableString = string.Format("create table zuhe{0}(ID AutoIncrement not null primary key,zuheName string,zuheid int not null default 0,pic int not null default 0,remarks string)",roomID);
                    // Combination data uses four tables: zuhe for each combination, zuheName for
                    // its targets, zuheSceneName for its scenes and zuheScene for the targets of
                    // each scene.
                    clsDataConnect.ExceSql(zuheTableString);
                    //zuheDevice
                    string zuheDeviceString = string.Format("create table zuheName{0}(ID AutoIncrement not null primary key,SubNet int not null default 0, Devid int not null default 0,dtype int not null default 0,object1 int not null default 0,object2 int not null default 0,zuheid int not null default 0,pic int not null default 0,remark memo)",roomID);
                    clsDataConnect.ExceSql(zuheDeviceString);
                    //zuheSecen
                    string zuheSpecTbString = string.Format("create table zuheSceneName{0}(ID AutoIncrement not null primary key,listName string, zid int not null default 0,pic int not null default 0,remark string,orderNum int not null default 0)",roomID);
                    clsDataConnect.ExceSql(zuheSpecTbString);
                    //--------zuhe
                    string zuheSpecSql = string.Format("create table zuheScene{0}(ID AutoIncrement not null primary key,SubNet int not null default 0, Devid int not null default 0,dtype int not null default 0,object1 int not null default 0,object2 int not null default 0,sceneid int not null default 0,zuheid int not null default 0,remark memo)",roomID);
                    clsDataConnect.ExceSql(zuheSpecSql);

                    // The fixed '#devicezuheName*组合' header is tried first, with the header named
                    // after the device as the fallback.
                    string zuheScreenString = getAppointedStringValue(allString, "#devicezuheName*组合", "#Enddevice");
                    zuheScreenString = zuheScreenString.Trim();
                    if (zuheScreenString == null || zuheScreenString == "\n" || zuheScreenString == "")
                    {
                        zuheScreenString = getAppointedStringValue(allString, "#devicezuheName*" + deviceName, "#Enddevice");
                        zuheScreenString = zuheScreenString.Trim();
                    }
                    if (zuheScreenString != null && zuheScreenString != "\n" && zuheScreenString != "")
                    {
                        string[] zuheScreenArr = zuheScreenString.Split('\n');
                        for (int spc = 0; spc < zuheScreenArr.Length; spc++)
                        {
                            string[] oneString = zuheScreenArr[spc].Split(',');
                            string psID = ""; string orderName = ""; string backImageName = "";
                            int pic_id = 0; int zhID = 0;
                            if (oneString != null && oneString.Length > 0) psID = oneString[0].Replace("\r", "");
                            if (oneString != null && oneString.Length > 1) orderName = oneString[1].Replace("\r", "");
                            if (oneString != null && oneString.Length > 2) backImageName = oneString[2].Replace("\r", "");
                            // Images are copied only for non-empty names. Otherwise pic_id stays 0
                            // and the row has no picture id.
                            if (backImageName != "") pictureCopy_ZuHe(backImageName, out pic_id,fromExeFolder_Or_ExportBackUpFolder);
                            //插入数组名称
                            string screenString = string.Format("insert into zuhe{0}(zuheName,zuheid,pic,remarks) values('{1}',{2},{3},'{4}')", roomID, toSqlText(orderName), 0, pic_id, toSqlText(backImageName));
                            // zuheid is always written as 0, and the identity returned here links
                            // targets and scenes through their own zuheid or zid columns.
                            zhID = clsDataConnect.getIdentity(screenString, "zuhe" + roomID);

                            //--1--组合数据
                            string zuheDataKeyString = getAppointedStringValue(allString, "#devicezuheDevice*" + psID, "#Enddevice");
                            // Targets of the combination itself sit in a '#devicezuheDevice*'
                            // block keyed by the combination id.
                            zuheDataKeyString = zuheDataKeyString.Trim();
                            if (zuheDataKeyString != null && zuheDataKeyString != "\n" && zuheDataKeyString != "")
                            {
                                string[] key1 = zuheDataKeyString.Split('\n');
                                for (int ds = 0; ds < key1.Length; ds++)
                                {
                                    string discOne = key1[ds];
                                    string[] discOneData = discOne.Split(',');
                                    string subNet = "0"; string devid_ = "0"; string dType = "0";
                                    string object1 = "0"; string object2 = "0";
                                    if (discOneData != null && discOneData.Length > 0) subNet = discOneData[0].Replace("\r", "");
                                    if (discOneData != null && discOneData.Length > 1) devid_ = discOneData[1].Replace("\r", "");
                                    if (discOneData != null && discOneData.Length > 2) dType = discOneData[2].Replace("\r", "");
                                    if (discOneData != null && discOneData.Length > 3) object1 = discOneData[3].Replace("\r", "");
                                    if (discOneData != null && discOneData.Length > 4) object2 = discOneData[4].Replace("\r", "");

                                    string string6 = string.Format("insert into zuheName{0}(SubNet,Devid,dtype,object1,object2,zuheid) values({1},{2},{3},{4},{5},{6})", roomID,
                                        toSqlNumber(subNet), toSqlNumber(devid_), toSqlNumber(dType), toSqlNumber(object1), toSqlNumber(object2), zhID);
                                    clsDataConnect.ExceSql(string6);
                                }
                            }
                            //----2--场景数据
                            string zuheDataKeyString2 = getAppointedStringValue(allString, "#devicezuheRootName*" + psID, "#Enddevice");
                            // Scenes of the combination are lines 'id,name,image'. Each scene's
                            // targets sit under '#devicezuheRootObject*' plus the combination id,
                            // '-' and the scene id, for example '#devicezuheRootObject*2-5'.
                            zuheDataKeyString2 = zuheDataKeyString2.Trim();
                            if (zuheDataKeyString2 != null && zuheDataKeyString2 != "\n" && zuheDataKeyString2 != "")
                            {
                                string[] key2 = zuheDataKeyString2.Split('\n');
                                for (int ds = 0; ds < key2.Length; ds++)
                                {
                                    string zuhe_onec202 = key2[ds];
                                    string[] zuhe_onec_Arr202 = zuhe_onec202.Split(',');
                                    string idValue = ""; string nameValue = ""; string imageValue = "";
                                    int imageID = 0; int zuhescnIdentity = 0;
                                    if (zuhe_onec_Arr202 != null && zuhe_onec_Arr202.Length > 0) idValue = zuhe_onec_Arr202[0].Replace("\r", "");
                                    if (zuhe_onec_Arr202 != null && zuhe_onec_Arr202.Length > 1) nameValue = zuhe_onec_Arr202[1].Replace("\r", "");
                                    if (zuhe_onec_Arr202 != null && zuhe_onec_Arr202.Length > 2) imageValue = zuhe_onec_Arr202[2].Replace("\r", "");
                                    if (imageValue != "") pictureCopy_ZuHe(imageValue, out imageID,fromExeFolder_Or_ExportBackUpFolder);

                                    string sceneSql2 = string.Format("insert into zuheSceneName{0}(listName,zid,pic,remark) values('{1}',{2},{3},'{4}')",
                                        roomID, toSqlText(nameValue), zhID, imageID, toSqlText(imageValue));
                                    // zid links the scene to its combination, and each zuheScene
                                    // row carries both the scene and combination identities.
                                    zuhescnIdentity = clsDataConnect.getIdentity(sceneSql2, "zuheSceneName" + roomID);

                                    string discDatakey22 = getAppointedStringValue(allString, "#devicezuheRootObject*" + psID + "-" + idValue, "#Enddevice");
                                    discDatakey22 = discDatakey22.Trim();
                                    if (discDatakey22 != null && discDatakey22 != "\n" && discDatakey22 != "")
                                    {
                                        string[] key3 = discDatakey22.Split('\n');
                                        for (int ds111 = 0; ds111 < key3.Length; ds111++)
                                        {
                                            string discOne = key3[ds111];
                                            string[] discOneData = discOne.Split(',');
                                            string subNet = "0"; string devid_ = "0"; string dType = "0";
                                            string object1 = "0"; string object2 = "0";
                                            if (discOneData != null && discOneData.Length > 0) subNet = discOneData[0].Replace("\r", "");
                                            if (discOneData != null && discOneData.Length > 1) devid_ = discOneData[1].Replace("\r", "");
                                            if (discOneData != null && discOneData.Length > 2) dType = discOneData[2].Replace("\r", "");
                                            if (discOneData != null && discOneData.Length > 3) object1 = discOneData[3].Replace("\r", "");
                                            if (discOneData != null && discOneData.Length > 4) object2 = discOneData[4].Replace("\r", "");

                                            string screentb1Sql = string.Format("insert into zuheScene{0}(SubNet,Devid,dtype,object1,object2,sceneid,zuheid) values({1},{2},{3},{4},{5},{6},{7})", roomID,
                                            toSqlNumber(subNet), toSqlNumber(devid_), toSqlNumber(dType), toSqlNumber(object1), toSqlNumber(object2), zuhescnIdentity, zhID);
                                            clsDataConnect.ExceSql(screentb1Sql);
                                        }
                                    }

                                }
                            }
                        }
                    }
                    break;
                case "16":
                    //kala-ok
                    string karaOkTableString = string.Format("create table kalaok{0}(id AutoIncrement not null primary key,snet int not null default 0, sdevid int not null default 0,stype int not null default 2,object1 int not null default 0,object2 int not null default 0,cotrltype string,remark string,choose int not null default 0)", roomID);
                    clsDataConnect.ExceSql(karaOkTableString);
                    //--------karaOkControl
                    string karaOkControlString = getAppointedStringValue(allString, "#deviceOK*" + deviceName, "#Enddevice");
                    karaOkControlString = karaOkControlString.Trim();
                    if (karaOkControlString != null && karaOkControlString != "\n" && karaOkControlString != "")
                    {
                        string[] karaOkControlStringArr = karaOkControlString.Split('\n');
                        for (int cal = 0; cal < karaOkControlStringArr.Length; cal++)
                        {
                            string[] oneData = karaOkControlStringArr[cal].Split(',');
                            string snet = "0"; string devid = "0"; string stype = "2";
                            string object1 = "0"; string object2 = "0"; string controlType = ""; string remark = "";
                            if (oneData != null && oneData.Length > 0) controlType = oneData[0].Replace("\r", "");
                            if (oneData != null && oneData.Length > 1) snet = oneData[1].Replace("\r", "");
                            if (oneData != null && oneData.Length > 2) devid = oneData[2].Replace("\r", "");
                            if (oneData != null && oneData.Length > 3) stype = oneData[3].Replace("\r", "");
                            if (oneData != null && oneData.Length > 4) object1 = oneData[4].Replace("\r", "");
                            if (oneData != null && oneData.Length > 5) object2 = oneData[5].Replace("\r", "");
                            controlType = getKaLaOk_cotrltype(controlType);
                            remark = getKaLaOk_remark(controlType);

                            string inSqlTb = string.Format("insert into kalaok{0}(snet,sdevid,stype,object1,object2,cotrltype,remark) values({1},{2},{3},{4},{5},'{6}','{7}')",
                                    roomID, toSqlNumber(snet), toSqlNumber(devid), toSqlNumber(stype), toSqlNumber(object1), toSqlNumber(object2), toSqlText(controlType), toSqlText(remark));
                            clsDataConnect.ExceSql(inSqlTb);
                        }
                    }
                    break;
                case "17":
                    //客控
                    string hotTbString = string.Format("create table hotName{0}(id AutoIncrement not null primary key,hotName string,snet int not null default 0,sdevid int not null default 0,panelTemprature int not null default 0,controlType int not null default 0)", roomID);
                    // Hotel climate control writes one hotName row per line
                    // 'name,subnet,device,panel'. Each is followed by one hotdevice row holding
                    // only its HotID, so all other hotdevice columns take their defaults.
                    clsDataConnect.ExceSql(hotTbString);
                    string hotTableinString = string.Format("create table hotdevice{0}(id AutoIncrement not null primary key,HotID int not null default 0, tempMode int not null default 0,tempBit int not null default 0,switch int not null default 0,mode int not null default 0,comTemp int not null default 0,dayTemp int not null default 0,nightTemp int not null default 0,leaveTemp int not null default 0,TimerMode int not null default 0,remarks int not null default 0)", roomID);
                    clsDataConnect.ExceSql(hotTableinString);

                    string hotString = getAppointedStringValue(allString, "#deviceHot*" + deviceName, "#Enddevice");
                    hotString = hotString.Trim();
                    if (hotString != null && hotString != "\n" && hotString != "")
                    {
                        string[] oneFloor = hotString.Split('\n');
                        for (int dI = 0; dI < oneFloor.Length; dI++)
                        {
                            string discOne = oneFloor[dI];
                            string[] oneObj = discOne.Split(',');
                            string namer = "";
                            string snetValue = "0";
                            string devidValue = "0";
                            string panel = "0";
                            int hotIdentity = 0;
                            if (oneObj != null && oneObj.Length > 0) namer = oneObj[0].Replace("\r", "");
                            if (oneObj != null && oneObj.Length > 1) snetValue = oneObj[1].Replace("\r", "");
                            if (oneObj != null && oneObj.Length > 2) devidValue = oneObj[2].Replace("\r", "");
                            if (oneObj != null && oneObj.Length > 3) panel = oneObj[3].Replace("\r", "");
                            // An empty panel field becomes '0', so it is written as 0 rather than
                            // as NULL.
                            if (panel == "") panel = "0";
                            string insertObjTbSql = string.Format("insert into hotName{0}(hotName,snet,sdevid,panelTemprature) values('{1}',{2},{3},{4})",
                                roomID, toSqlText(namer), toSqlNumber(snetValue), toSqlNumber(devidValue), toSqlNumber(panel));
                            hotIdentity = clsDataConnect.getIdentity(insertObjTbSql, "hotName" + roomID);

                            string hotDeviceSql = string.Format("insert into hotdevice{0}(HotID) values({1})", roomID, hotIdentity);
                            clsDataConnect.ExceSql(hotDeviceSql);
                        }
                    }
                    break;
                case "18":
                    //电表
                    string emetTbString = string.Format("create table emName{0}(id AutoIncrement not null primary key,emName string,snet int not null default 0,sdevid int not null default 0,emtype int not null default 1,Phase int not null default 1)", roomID);
                    clsDataConnect.ExceSql(emetTbString);

                    // The fixed '#deviceEM*电表' header is tried first and the header named after
                    // the device is the fallback. Lines are 'name,subnet,device,type'.
                    string emeterString = getAppointedStringValue(allString, "#deviceEM*电表", "#Enddevice");
                    emeterString = emeterString.Trim();
                    if (emeterString == null || emeterString == "\n" || emeterString == "")
                    {
                        emeterString = getAppointedStringValue(allString, "#deviceEM*" + deviceName, "#Enddevice");
                        emeterString = emeterString.Trim();
                    }
                    if (emeterString != null && emeterString != "\n" && emeterString != "")
                    {
                        string[] emeterArr = emeterString.Split('\n');
                        for (int pi = 0; pi < emeterArr.Length; pi++)
                        {
                            string[] onec = emeterArr[pi].Split(',');
                            string nameValue = "";
                            string snetValue = "0";
                            string devidValue = "0";
                            string typeValue = "0";
                            if (onec != null && onec.Length > 0) nameValue = onec[0].Replace("\r", "");
                            if (onec != null && onec.Length > 1) snetValue = onec[1].Replace("\r", "");
                            if (onec != null && onec.Length > 2) devidValue = onec[2].Replace("\r", "");
                            if (onec != null && onec.Length > 3) typeValue = onec[3].Replace("\r", "");

                            string sqlinsert = string.Format("insert into emName{0}(emName,snet,sdevid,emtype) values('{1}',{2},{3},{4})", roomID,
                                toSqlText(nameValue), toSqlNumber(snetValue), toSqlNumber(devidValue), toSqlNumber(typeValue));
                            clsDataConnect.ExceSql(sqlinsert);
                        }
                    }
                    break;
                case "19":
                    //DiiVA
                    string diiva_TbString = getAppointedStringValue(allString, "#deviceDiiVA*DiiVA", "#Enddevice");
                    // DiiVA rows go into the shared tables diiva, diiva_Zone and diiva_Source,
                    // tagged with the room through sZone_ID, so no per-room table is created in
                    // this case.
                    diiva_TbString = diiva_TbString.Trim();
                    if (diiva_TbString != null && diiva_TbString != "\n" && diiva_TbString != "")
                    {
                        string[] zoneArr = diiva_TbString.Split('\n');
                        for (int pi = 0; pi < zoneArr.Length; pi++)
                        {
                            string[] onec = zoneArr[pi].Split(',');
                            string forName = ""; string forSubnet = "0"; string forDev = "0";
                            if (onec != null && onec.Length > 0) forName = onec[0].Replace("\r", "");
                            if (onec != null && onec.Length > 1) forSubnet = onec[1].Replace("\r", "");
                            if (onec != null && onec.Length > 2) forDev = onec[2].Replace("\r", "");

                            // diivaName is written as an empty string, and only the subnet and
                            // device come from the line.
                            string sqlinsert = string.Format("insert into diiva(diivaName,subnetID,deviceID,sZone_ID) values('{0}',{1},{2},{3})", "", toSqlNumber(forSubnet), toSqlNumber(forDev), roomID);
                            clsDataConnect.ExceSql(sqlinsert);
                        }
                    }

                    //Zone
                    string diiva_ZoneString = getAppointedStringValue(allString, "#deviceDiiVA*1-1", "#Enddevice");
                    // Zone lines under '#deviceDiiVA*1-1' are 'number,name'.
                    diiva_ZoneString = diiva_ZoneString.Trim();
                    if (diiva_ZoneString != null && diiva_ZoneString != "\n" && diiva_ZoneString != "")
                    {
                        string[] zoneArr = diiva_ZoneString.Split('\n');
                        for (int pi = 0; pi < zoneArr.Length; pi++)
                        {
                            string[] onec = zoneArr[pi].Split(',');
                            string forName = ""; string forNumber = ""; 
                            if (onec != null && onec.Length > 0) forNumber = onec[0].Replace("\r", "");
                            if (onec != null && onec.Length > 1) forName = onec[1].Replace("\r", "");

                            string screenSql = string.Format("insert into diiva_Zone(zoneName,zoneNumber,sZone_ID) values('{0}',{1},{2})",toSqlText(forName),toSqlNumber(forNumber),roomID);
                            clsDataConnect.ExceSql(screenSql);
                        }
                    }

                    //Source
                    string diiva_SourceString = getAppointedStringValue(allString, "#deviceDiiVA*1-2", "#Enddevice");
                    // Source lines under '#deviceDiiVA*1-2' are 'number,name,image'.
                    diiva_SourceString = diiva_SourceString.Trim();
                    if (diiva_SourceString != null && diiva_SourceString != "\n" && diiva_SourceString != "")
                    {
                        string[] zoneArr = diiva_SourceString.Split('\n');
                        for (int pi = 0; pi < zoneArr.Length; pi++)
                        {
                            string[] onec = zoneArr[pi].Split(',');
                            string forName = ""; string forNumber=""; string forValue="0";
                            int forItem;
                            if (onec != null && onec.Length > 0) forNumber = onec[0].Replace("\r", "");
                            if (onec != null && onec.Length > 1) forName = onec[1].Replace("\r", "");
                            if (onec != null && onec.Length > 2) forValue = onec[2].Replace("\r", "");
                            // The image value is stored one lower: '3' becomes 2, and a missing
                            // field, which keeps '0', becomes -1. Non-numeric text makes int.Parse
                            // throw.
                            forItem = int.Parse(forValue); forItem--;
                            string screenSql = string.Format("insert into diiva_Source(sourceName,sourceNumber,sZone_ID,sourceImage) values('{0}',{1},{2},{3})",toSqlText(forName),toSqlNumber(forNumber),roomID,forItem);
                            clsDataConnect.ExceSql(screenSql);
                        }
                    }
                    break;
                // These device types have no device tables of their own. The call still advances
                // progress once at the end.
                case "20": case "21": case "22": case "23": //只有情景模式
                    break;
                case "24":
                      //--------HomeTheater device
                      string hometheaShow_deviceSql = string.Format("create table HomeYingYuan_Device{0}(ID AutoIncrement not null primary key,deviceName string,picName_normal string,picName_down string,locationX int not null default 0,locationY int not null default 0,dev_width int not null default 0,dev_height int not null default 0,sort_Num int not null default 0,remarks string)", roomID);
                      // Home theater data uses four tables: devices, their long-press targets,
                      // buttons and button targets, linked through belong_devID, belong_DeviceID
                      // and belong_BtnID.
                      clsDataConnect.ExceSql(hometheaShow_deviceSql);
                      //-------HomeTheaterDevice Object
                      string hometheaShow_device_objSql = string.Format("create table HomeYingYuan_DeviceObject{0}(ID AutoIncrement not null primary key,SubnetID int not null default 0,DeviceID int not null default 0,Stype int not null default 0,Object1 int not null default 0,Object2 int not null default 0,Object3 int not null default 0,belong_devID int not null default 0,remarks string)", roomID);
                      clsDataConnect.ExceSql(hometheaShow_device_objSql);
                      //--------HomeTheater button
                      string hometheaShow_btnSql = string.Format("create table HomeYingYuan_Button{0}(ID AutoIncrement not null primary key,buttonName string,picName_normal string,picName_down string,buttonWidth_Ipad int not null default 0,buttonHeight_Ipad int not null default 0,buttonX_Ipad int not null default 0,buttonY_Ipad int not null default 0,buttonWidth_Iphone int not null default 0,buttonHeight_Iphone int not null default 0,buttonX_Iphone int not null default 0,buttonY_Iphone int not null default 0,belong_DeviceID int not null default 0,remarks string,showNameOut int not null default 0)", roomID);
                      clsDataConnect.ExceSql(hometheaShow_btnSql);
                      //-------HomeTheaterButton Object
                      string hometheaShow_btn_objSql = string.Format("create table HomeYingYuan_ButtonObject{0}(ID AutoIncrement not null primary key,SubnetID int not null default 0,DeviceID int not null default 0,Stype int not null default 0,Object1 int not null default 0,Object2 int not null default 0,Object3 int not null default 0,belong_BtnID int not null default 0,belong_DeviceID int not null default 0,remarks string)", roomID);
                      clsDataConnect.ExceSql(hometheaShow_btn_objSql);

                      //Device
                      string Device_homeTheaterString = getAppointedStringValue(allString, "#deviceHomeTheater*" + deviceName, "#Enddevice");
                      Device_homeTheaterString = Device_homeTheaterString.Trim();
                      if (Device_homeTheaterString != null && Device_homeTheaterString != "\n" && Device_homeTheaterString != "")
                      {
                          string[] deviceDataArr = Device_homeTheaterString.Split('\n');
                          for (int ct = 0; ct < deviceDataArr.Length; ct++)
                          {
                              string disOne = deviceDataArr[ct];
                              string[] discOneArr = disOne.Split(',');
                              string indexValue = "0"; string nameValue = ""; string deviceKey = "0";
                              string icon_normalPic = ""; string icon_downPic = "";
                              int deviceIdentity = 0; 
                            //整体配置
                              if (discOneArr != null && discOneArr.Length > 0) indexValue = discOneArr[0].Replace("\r", "");
                              // Device lines are 'order,name,key,normalImage,pressedImage'. The
                              // key selects both the '#deviceHomeLongDownObject*' block and the
                              // '#deviceHomeTheaterButton*' block.
                              if (discOneArr != null && discOneArr.Length > 1) nameValue = discOneArr[1].Replace("\r", "");
                              if (discOneArr != null && discOneArr.Length > 2) deviceKey = discOneArr[2].Replace("\r", "");
                              if (discOneArr != null && discOneArr.Length > 3) icon_normalPic = discOneArr[3].Replace("\r", "");
                              if (discOneArr != null && discOneArr.Length > 4) icon_downPic = discOneArr[4].Replace("\r", "");
                              // Every device is written with a fixed size of 80 by 40, whatever
                              // the line holds.
                              int widthValue = 80; int heightValue = 40;
                              int pic_num = 0;
                              // Both images are copied into HomeYingYuan_images, and the rows
                              // store the names, not the returned ids.
                              if (icon_normalPic != "") pictureCopy_HomeTheater(icon_normalPic, out pic_num, fromExeFolder_Or_ExportBackUpFolder);
                              if (icon_downPic != "") pictureCopy_HomeTheater(icon_downPic, out pic_num, fromExeFolder_Or_ExportBackUpFolder);

                              string sqlIn_device = string.Format("insert into HomeYingYuan_Device{0}(deviceName,picName_normal,picName_down,dev_width,dev_height,sort_Num) values('{1}','{2}','{3}',{4},{5},{6})", roomID, toSqlText(nameValue), toSqlText(icon_normalPic), toSqlText(icon_downPic), widthValue, heightValue, toSqlNumber(indexValue));
                              deviceIdentity = clsDataConnect.getIdentity(sqlIn_device, "HomeYingYuan_Device" + roomID);
                              //单个控制
                              string discDatakey = getAppointedStringValue(allString, "#deviceHomeLongDownObject*" + deviceKey, "#Enddevice");
                              discDatakey = discDatakey.Trim();
                              // Long-press targets have seven fields; the first six go into
                              // SubnetID to Object3.
                              if (discDatakey != null && discDatakey != "\n" && discDatakey != "")
                              {
                                  string[] cds = discDatakey.Split('\n');
                                  for (int ds = 0; ds < cds.Length; ds++)
                                  {
                                      string discOne = cds[ds];
                                      string[] discOneData = discOne.Split(',');
                                      string objssnet = "0"; string objdevid = "0"; string objdtype = "0";
                                      string objobject1 = "0"; string objobject2 = "0"; string objobject3 = "0"; string objbelong_devID = "0";
                                      if (discOneData != null && discOneData.Length > 0) objssnet = discOneData[0].Replace("\r", "");
                                      if (discOneData != null && discOneData.Length > 1) objdevid = discOneData[1].Replace("\r", "");
                                      if (discOneData != null && discOneData.Length > 2) objdtype = discOneData[2].Replace("\r", "");
                                      if (discOneData != null && discOneData.Length > 3) objobject1 = discOneData[3].Replace("\r", "");
                                      if (discOneData != null && discOneData.Length > 4) objobject2 = discOneData[4].Replace("\r", "");
                                      if (discOneData != null && discOneData.Length > 5) objobject3 = discOneData[5].Replace("\r", "");
                                      if (discOneData != null && discOneData.Length > 6) objbelong_devID = discOneData[6].Replace("\r", "");
                                      // belong_devID is set to the new device identity rather than
                                      // taken from the line.
                                      string deviceObjectSql = string.Format("insert into HomeYingYuan_DeviceObject{0}(SubnetID,DeviceID,Stype,Object1,Object2,Object3,belong_devID) values({1},{2},{3},{4},{5},{6},{7})", roomID, toSqlNumber(objssnet), toSqlNumber(objdevid), toSqlNumber(objdtype), toSqlNumber(objobject1), toSqlNumber(objobject2), toSqlNumber(objobject3), deviceIdentity);
                                      clsDataConnect.ExceSql(deviceObjectSql);
                                  }
                              }
                              //按钮
                              string btnDatakey = getAppointedStringValue(allString, "#deviceHomeTheaterButton*" + deviceKey, "#Enddevice");
                              btnDatakey = btnDatakey.Trim();
                              // Buttons of this device come from the block keyed by the device
                              // key, one button per line.
                              if (btnDatakey != null && btnDatakey != "\n" && btnDatakey != "")
                              {
                                  string[] btnsss = btnDatakey.Split('\n');
                                  for (int ddg = 0; ddg < btnsss.Length; ddg++)
                                  {
                                      string btn_onec = btnsss[ddg];
                                      string[] btn_onec_Arr = btn_onec.Split(',');
                                      string kyValue = "0"; string keyName = ""; string orderValue = "0";
                                      string normalImageName = ""; string downImageName = ""; string iPadWidth = "0";
                                      string iPadHeight = "0"; string iPadX = "0"; string iPadY = "0";
                                      string iPhoneWidth = "0"; string iPhoneHeight = "0"; string iPhoneX = "0"; string iPhoneY = "0";
                                      string showName = "0";
                                      int iPad_iphonId = 0;
                                      // Button lines are
                                      // 'key,name,order,normalImage,pressedImage,iPad
                                      // w,h,x,y,iPhone w,h,x,y,showName'. The key selects the
                                      // button's target block, '#deviceHomeTheaterButtonObject*'.
                                      if (btn_onec_Arr != null && btn_onec_Arr.Length > 0) kyValue = btn_onec_Arr[0].Replace("\r", "");
                                      if (btn_onec_Arr != null && btn_onec_Arr.Length > 1) keyName = btn_onec_Arr[1].Replace("\r", "");
                                      if (btn_onec_Arr != null && btn_onec_Arr.Length > 2) orderValue = btn_onec_Arr[2].Replace("\r", "");
                                      if (btn_onec_Arr != null && btn_onec_Arr.Length > 3) normalImageName = btn_onec_Arr[3].Replace("\r", "");
                                      if (btn_onec_Arr != null && btn_onec_Arr.Length > 4) downImageName = btn_onec_Arr[4].Replace("\r", "");
                                      if (btn_onec_Arr != null && btn_onec_Arr.Length > 5) iPadWidth = btn_onec_Arr[5].Replace("\r", "");
                                      if (btn_onec_Arr != null && btn_onec_Arr.Length > 6) iPadHeight = btn_onec_Arr[6].Replace("\r", "");
                                      if (btn_onec_Arr != null && btn_onec_Arr.Length > 7) iPadX = btn_onec_Arr[7].Replace("\r", "");
                                      if (btn_onec_Arr != null && btn_onec_Arr.Length > 8) iPadY = btn_onec_Arr[8].Replace("\r", "");
                                      if (btn_onec_Arr != null && btn_onec_Arr.Length > 9) iPhoneWidth = btn_onec_Arr[9].Replace("\r", "");
                                      if (btn_onec_Arr != null && btn_onec_Arr.Length > 10) iPhoneHeight = btn_onec_Arr[10].Replace("\r", "");
                                      if (btn_onec_Arr != null && btn_onec_Arr.Length > 11) iPhoneX = btn_onec_Arr[11].Replace("\r", "");
                                      if (btn_onec_Arr != null && btn_onec_Arr.Length > 12) iPhoneY = btn_onec_Arr[12].Replace("\r", "");
                                      if (btn_onec_Arr != null && btn_onec_Arr.Length > 13) showName = btn_onec_Arr[13].Replace("\r", "");
                                      int pic_numBtn = 0;
                                      if (normalImageName != "") pictureCopy_HomeTheater(normalImageName, out pic_numBtn, fromExeFolder_Or_ExportBackUpFolder);
                                      if (downImageName != "") pictureCopy_HomeTheater(downImageName, out pic_numBtn, fromExeFolder_Or_ExportBackUpFolder);

                                      string sqlIn_button = string.Format("insert into HomeYingYuan_Button{0}(buttonName,picName_normal,picName_down,buttonWidth_Ipad,buttonHeight_Ipad,buttonX_Ipad,buttonY_Ipad,buttonWidth_Iphone,buttonHeight_Iphone,buttonX_Iphone,buttonY_Iphone,belong_DeviceID,showNameOut) values('{1}','{2}','{3}',{4},{5},{6},{7},{8},{9},{10},{11},{12},{13})", roomID, toSqlText(keyName), toSqlText(normalImageName), toSqlText(downImageName), toSqlNumber(iPadWidth), toSqlNumber(iPadHeight), toSqlNumber(iPadX), toSqlNumber(iPadY), toSqlNumber(iPhoneWidth), toSqlNumber(iPhoneHeight), toSqlNumber(iPhoneX), toSqlNumber(iPhoneY), deviceIdentity, toSqlNumber(showName));
                                      // The button identity links the button's target rows through
                                      // belong_BtnID.
                                      iPad_iphonId = clsDataConnect.getIdentity(sqlIn_button, "HomeYingYuan_Button" + roomID);

                                      string discDatakey3 = getAppointedStringValue(allString, "#deviceHomeTheaterButtonObject*" + kyValue, "#Enddevice");
                                      discDatakey3 = discDatakey3.Trim();
                                      if (discDatakey3 != null && discDatakey3 != "\n" && discDatakey3 != "")
                                      {
                                          string[] btnObj = discDatakey3.Split('\n');
                                          for (int ds1 = 0; ds1 < btnObj.Length; ds1++)
                                          {
                                              string discOne = btnObj[ds1];
                                              string[] discOneData = discOne.Split(',');
                                              string obj_ssnet = "0"; string obj_devid = "0"; string obj_dtype = "0";
                                              string obj_object1 = "0"; string obj_object2 = "0"; string obj_object3 = "0"; string obj_belong_devID = "0";
                                              if (discOneData != null && discOneData.Length > 0) obj_ssnet = discOneData[0].Replace("\r", "");
                                              if (discOneData != null && discOneData.Length > 1) obj_devid = discOneData[1].Replace("\r", "");
                                              if (discOneData != null && discOneData.Length > 2) obj_dtype = discOneData[2].Replace("\r", "");
                                              if (discOneData != null && discOneData.Length > 3) obj_object1 = discOneData[3].Replace("\r", "");
                                              if (discOneData != null && discOneData.Length > 4) obj_object2 = discOneData[4].Replace("\r", "");
                                              if (discOneData != null && discOneData.Length > 5) obj_object3 = discOneData[5].Replace("\r", "");
                                              if (discOneData != null && discOneData.Length > 6) obj_belong_devID = discOneData[6].Replace("\r", "");

                                              // Each button target row records both its button
                                              // identity and its device identity.
                                              string buttonObjectSql = string.Format("insert into HomeYingYuan_ButtonObject{0}(SubnetID,DeviceID,Stype,Object1,Object2,Object3,belong_BtnID,belong_DeviceID) values({1},{2},{3},{4},{5},{6},{7},{8})", roomID, toSqlNumber(obj_ssnet), toSqlNumber(obj_devid), toSqlNumber(obj_dtype), toSqlNumber(obj_object1), toSqlNumber(obj_object2), toSqlNumber(obj_object3), iPad_iphonId, deviceIdentity);
                                              clsDataConnect.ExceSql(buttonObjectSql);
                                          }
                                      }
                                  }
                              }
                          }
                      }
                      break;
                case "25":
                      //电灯信息
                    string ddp_tableString = string.Format("create table PowerButtonMess{0}(ID AutoIncrement not null primary key,powerBtnName string, picOpen string,picClose string,remark string,powBknum int not null default 0)", roomID);
                    // Power buttons use PowerButtonMess for the name and the on and off images,
                    // and PowerBtnTarget for the targets, linked through powerBtnID.
                    clsDataConnect.ExceSql(ddp_tableString);
                    string ddp_tableString_target = string.Format("create table PowerBtnTarget{0}(ID AutoIncrement not null primary key,SubNet int not null default 0, Devid int not null default 0,dtype string not null default 0,object1 int not null default 0,object2 int not null default 0,powerBtnID int not null default 0,remark memo,object3 int not null default 0,object4 int not null default 0)", roomID);
                    clsDataConnect.ExceSql(ddp_tableString_target);
                    string jingboDataString_ddp = getAppointedStringValue(allString, "#devicePowerElectricMessage*" + deviceName, "#Enddevice");
                    jingboDataString_ddp = jingboDataString_ddp.Trim();
                    if (jingboDataString_ddp != null && jingboDataString_ddp != "\n" && jingboDataString_ddp != "")
                    {
                        string[] jingBoArr = jingboDataString_ddp.Split('\n');
                        for (int cal = 0; cal < jingBoArr.Length; cal++)
                        {
                            string oneString = jingBoArr[cal];
                            string[] oneData = oneString.Split(',');
                            // Lines are 'id,name,onImage,offImage,targetKey'. The target key,
                            // which defaults to '0', selects the '#devicePowerElectricTargetList*'
                            // block.
                            string idValue = ""; string nameValue = ""; string onImage = ""; string offImage = ""; string targetListKey="0"; 
                            int powerButtonIdentity = 0;
                            if (oneData != null && oneData.Length > 0) idValue = oneData[0].Replace("\r", "");
                            if (oneData != null && oneData.Length > 1) nameValue = oneData[1].Replace("\r", "");//按钮名称
                            if (oneData != null && oneData.Length > 2) onImage = oneData[2].Replace("\r", "");//开关图片
                            if (oneData != null && oneData.Length > 3) offImage = oneData[3].Replace("\r", "");//开关图片
                            if (oneData != null && oneData.Length > 4) targetListKey = oneData[4].Replace("\r", "");//目标列表编号
                            int pic_numBtn = 0;
                            if (onImage != "") pictureCopy_PowerButton(onImage, out pic_numBtn, fromExeFolder_Or_ExportBackUpFolder);
                            if (offImage != "") pictureCopy_PowerButton(offImage, out pic_numBtn, fromExeFolder_Or_ExportBackUpFolder);

                            //--name,pic
                            string spec = string.Format("insert into PowerButtonMess{0}(powerBtnName,picOpen,picClose) values('{1}','{2}','{3}')", roomID, toSqlText(nameValue), toSqlText(onImage), toSqlText(offImage));
                            // The rows store the image names, and the new identity is used as
                            // powerBtnID for every target below.
                            powerButtonIdentity = clsDataConnect.getIdentity(spec, "PowerButtonMess" + roomID);
                            //--target-
                            string targetString = getAppointedStringValue(allString, "#devicePowerElectricTargetList*" + targetListKey, "#Enddevice");
                            targetString = targetString.Trim();
                            if (targetString != null && targetString != "\n" && targetString != "")
                            {
                                string[] cds = targetString.Split('\n');
                                for (int ds = 0; ds < cds.Length; ds++)
                                {
                                    string discOne = cds[ds];
                                    string[] discOneData = discOne.Split(',');
                                    string objssnet = "0"; string objdevid = "0"; string objdtype = "0";
                                    string objobject1 = "0"; string objobject2 = "0";
                                    string objobject3 = "0"; string objobject4 = "0";
                                    if (discOneData != null && discOneData.Length > 0) objssnet = discOneData[0].Replace("\r", "");
                                    if (discOneData != null && discOneData.Length > 1) objdevid = discOneData[1].Replace("\r", "");
                                    if (discOneData != null && discOneData.Length > 2) objdtype = discOneData[2].Replace("\r", "");
                                    if (discOneData != null && discOneData.Length > 3) objobject1 = discOneData[3].Replace("\r", "");
                                    if (discOneData != null && discOneData.Length > 4) objobject2 = discOneData[4].Replace("\r", "");
                                    if (discOneData != null && discOneData.Length > 5) objobject3 = discOneData[5].Replace("\r", "");
                                    if (discOneData != null && discOneData.Length > 6) objobject4 = discOneData[6].Replace("\r", "");

                                    // Each target takes seven fields, subnet, device, dtype and
                                    // object1 to object4, written together with the button
                                    // identity.
                                    string targetSql = string.Format("insert into PowerBtnTarget{0}(SubNet,Devid,dtype,object1,object2,powerBtnID,object3,object4) values({1},{2},{3},{4},{5},{6},{7},{8})",
                                        roomID, toSqlNumber(objssnet), toSqlNumber(objdevid), toSqlNumber(objdtype), toSqlNumber(objobject1), toSqlNumber(objobject2), powerButtonIdentity, toSqlNumber(objobject3), toSqlNumber(objobject4));
                                    clsDataConnect.ExceSql(targetSql);
                                }
                            }
                        }
                    }
                    break;
            }
            // Progress advances once per call whatever the type, matching the one count per device
            // entry made in isCorrectZoneFolder.
            curImportProgress_number++;
            return result;
        }
        /// <summary>
        /// Parses zone.txt from the import folder into roomList, one RoomObject per '#Zone' line,
        /// with that line's device block attached. It returns false for an empty file or for fewer
        /// than three lines, and in both cases leaves the list empty.
        /// </summary>
        static bool dataRoomInformation()
        {
            bool result = true;
            if (roomList == null) roomList = new ArrayList();
            // Clearing first means a second call rebuilds the list from scratch rather than
            // appending.
            roomList.Clear();
            string textAllData = readTxtContextFromTxtFile("zone.txt");
            textAllData = textAllData.Trim();
            if (textAllData != null && textAllData != "")
            {
                string[] strs1 = textAllData.Split('\n');
                if (strs1 != null && strs1.Length >= 3)
                {
                    for (int cal = 0; cal < strs1.Length; cal++)
                    {
                        string stit = strs1[cal];
                        if (stit.StartsWith("#Zone"))
                        {
                            RoomObject room_one = new RoomObject();
                            // Header lines are '#Zone*icon*name*ip*port*mac*password'. For
                            // example, '#Zone*3*Kitchen' gives icon '3' and name 'Kitchen' with no
                            // hotel fields. A header with fewer than three parts still adds a
                            // room, but with no name or icon.
                            string[] roomOneArray = stit.Split('*');
                            if (roomOneArray != null && roomOneArray.Length > 2)
                            {
                                room_one.Room_name = roomOneArray[2].Replace("\r","");
                                room_one.Room_icon_value = roomOneArray[1].Replace("\r","");

                                if (roomOneArray.Length > 3) room_one.Room_hotel_ip = roomOneArray[3].Replace("\r","");
                                if (roomOneArray.Length > 4) room_one.Room_hotel_port = roomOneArray[4].Replace("\r","");
                                if (roomOneArray.Length > 5) room_one.Room_hotel_mac = roomOneArray[5].Replace("\r","");
                                if (roomOneArray.Length > 6) room_one.Room_hotel_password = roomOneArray[6].Replace("\r", "");
                            }
                            // The whole header line, including any '\r', is the start marker, so
                            // the block is the text after this header up to the next '#EndZone'.
                            room_one.Room_devices_string = getAppointedStringValue(textAllData, stit, "#EndZone");
                            roomList.Add(room_one);
                        }
                    }
                }
                else
                {
                    result = false;
                }
            }
            else
            {
                result = false;
            }
            return result;
        }
        /// <summary>
        /// Creates an empty Access file named Import(timestamp).mdb in the DataBase folder under
        /// the program folder. It records the current project path, moves the open connection to
        /// the new file and then creates the empty tables there. After a message, it returns false
        /// if a file of that name exists or if opening the file fails.
        /// </summary>
        static bool newDataBaseConnect()
        {
            // The timestamp has one-second resolution, so a second import within the same second
            // gets the same name and stops at the existence check.
            string Date = DateTime.Now.ToString("yyyyMMddHHmmss");
            string path = Application.StartupPath + "\\DataBase\\";
            newDataBasePath_Import = path + "Import(" + Date + ").mdb";
            // The test uses the full path assigned just above, so newDataBasePath_Import is set
            // even on this early return.
            if (File.Exists(newDataBasePath_Import))
            {
                MessageBox.Show("The database already exists.");
                return false;
            }
            else
            {
                //新建一个数据库
                clsDataConnect.CreateAccessFile(path, "Import(" + Date + ")");
                //########################################下载前数据库路径
                beforeDownloadDataBasePath_Import = ControlAccessData.openProjectDataBasePath;
                //关闭当前数据库的连接并打开一个新的数据库连接
                try
                {
                    // The project path is saved before this call, while it still names the project
                    // that was open. The old connection closes before the new one opens through
                    // the Jet 4.0 OLE DB provider, so when opening fails the method returns false
                    // with the old connection already closed.
                    clsDataConnect.closeDataConnect();
                    //连接数据库,连接失败
                    if (!clsDataConnect.initDataBase("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + newDataBasePath_Import, 0))
                    {
                        clsGloba.MessageBoxError(Languages.dataerror, Languages.Errors);
                        return false;
                    }
                }
                catch (Exception e)
                {
                    clsGloba.MessageBoxError(e.Message, Languages.Errors);
                    return false;
                }
                //创建数据表
                ControlTableObject.createEmptyTable();
                // Reached only after the connection points at the new file, so createEmptyTable
                // builds the tables there.
                return true;
            }
        }

        //分割字符串

        public static string[] getStringArrayOfStr(string sourceStr, string startStr, string endStr)
        {
            // Returns the lines of the block between startStr and endStr. Split always yields at
            // least one element, so the result is never null, and a missing block gives a single
            // empty string.
            string[] arrayResult = null;
            string au = getAppointedStringValue(sourceStr, startStr, endStr);
            au = au.Trim();
            string[] arrayOneFloor = au.Split('\n');
            if (arrayOneFloor != null && arrayOneFloor.Length > 0)  arrayResult = arrayOneFloor;
            return arrayResult;
        }

        /// <summary>
        /// Reads a whole text file in Encoding.Default, the system ANSI code page on .NET
        /// Framework, and returns it through a multiline TextBox. FileMode.OpenOrCreate would
        /// create an empty file if the path were absent; isCorrectZoneFolder calls this only after
        /// File.Exists. The TextBox and both streams are disposed when the method returns.
        /// </summary>
        private static string readTxtContextFromTxtFileFullPath(string txtFileFullPath)
        {
            using (TextBox tb = new TextBox())
            using (FileStream fs = new FileStream(txtFileFullPath, FileMode.OpenOrCreate, FileAccess.Read))
            using (StreamReader sr = new StreamReader(fs, Encoding.Default))
            {
                tb.Multiline = true;
                tb.AppendText(sr.ReadToEnd());
                return tb.Text;
            }
        }
        //读取导入目录中的文本文件
       private static string readTxtContextFromTxtFile(string txtFileName)
       {
           // Reads a named file from selectFolderPath_Import in the same way as the full-path
           // reader. A missing file returns an empty string, and the import folder is never
           // written to.
           string txtPath = Path.Combine(selectFolderPath_Import, txtFileName);
           //没有的文件(如VoiceControl.txt)读作空，不在导入目录中新建
           if (!File.Exists(txtPath)) return "";

           using (TextBox tb = new TextBox())
           using (FileStream fs = new FileStream(txtPath, FileMode.Open, FileAccess.Read))
           using (StreamReader sr = new StreamReader(fs, Encoding.Default))
           {
               tb.Multiline = true;
               tb.AppendText(sr.ReadToEnd());
               return tb.Text;
           }
       }
       /// <summary>
       /// Returns the text strictly between the first startStr and the next endStr, with both
       /// searched literally thanks to Regex.Escape. (?is) ignores case and lets '.' cross line
       /// breaks, and the lazy '+?' stops at the nearest endStr but needs at least one character.
       /// Example: in '#deviceTV*TV\r\nOn,1,2\r\n#Enddevice' with start '#deviceTV*TV', the result
       /// is '\r\nOn,1,2\r\n'.
       /// </summary>
       public static string getAppointedStringValue(string str, string startStr, string endStr)
       {
           string sPattern = "(?is)(?<=" + System.Text.RegularExpressions.Regex.Escape(startStr) + ").+?(?=" + System.Text.RegularExpressions.Regex.Escape(endStr) + ")";
           System.Text.RegularExpressions.Regex re = new System.Text.RegularExpressions.Regex(sPattern);

           // An unsuccessful Match has an empty Value, so callers can call Trim on the result
           // without a null check.
           return re.Match(str).Value;
       }
       //homeyingyuan图片处理Scene_name公共方法
       private static void pictureCopy_HomeTheater(string pictureName, out int picture_id, int exe_backup_path)
       {
           // Copies one home theater image into the program's HomeYingYuan_images folder and
           // returns its row id in that table, adding a row when none has the same file name.
           // '.png' is appended here, so names arrive without an extension. With no file, or a
           // zero-length file, nothing is copied or written and picture_id is 0.
           if (pictureName.EndsWith("\r")) pictureName = pictureName.Replace("\r", "");
           string pictureName_extendname = pictureName + ".png";//图片路径
           string pictureName_dataBasePath = "\\HomeYingYuan_images\\" + pictureName_extendname;
           // The parent folder is worked out on every call. With mode 1, images come from a folder
           // beside the import folder; for example, an import folder C:\Backup\Export reads from
           // C:\Backup\HomeYingYuan_images.
           string pictureName_dataBasePath_pd = System.IO.Directory.GetParent(selectFolderPath_Import).ToString();
           string pictureName_allPath = selectFolderPath_Import;
           if (exe_backup_path == 1) pictureName_allPath = pictureName_dataBasePath_pd + "\\HomeYingYuan_images";

           string picturePath = Path.Combine(pictureName_allPath, pictureName_extendname);
           if (File.Exists(picturePath) && (new FileInfo(picturePath).Length > 0))
           {
               string picSql = string.Format("select * from HomeYingYuan_images where pic_extendname='{0}'", toSqlText(pictureName_extendname));
               // A null result is treated as no existing row. Otherwise the first column of the
               // first row is parsed as the id, so one row per file name is reused across devices.
               object[][] picArr = clsDataConnect.getData(picSql);
               if (picArr == null)
               {
                   // pic_path stores the path relative to the program folder,
                   // '\HomeYingYuan_images\name.png', not the source path.
                   string picInstSql = string.Format("insert into HomeYingYuan_images(pic_name,pic_extendname,pic_path) values('{0}','{1}','{2}')", toSqlText(pictureName), toSqlText(pictureName_extendname), toSqlText(pictureName_dataBasePath));
                   picture_id = clsDataConnect.getIdentity(picInstSql, "HomeYingYuan_images");
               }
               else
               {
                   picture_id = int.Parse(picArr[0][0].ToString());
               }
               //--
               string saveFilePath = Application.StartupPath + "\\HomeYingYuan_images";
               // The target folder sits under the program folder and is created on first use.
               if (!Directory.Exists(saveFilePath))
                   Directory.CreateDirectory(saveFilePath);
               string saveFileFullPath = Path.Combine(saveFilePath, pictureName_extendname);
               // The copy is attempted for both new and reused rows.
               copyObject.CopyFile(picturePath, saveFileFullPath);
           }
           else
           {
               picture_id = 0;
           }
       }
       //powerButton图片处理Scene_name公共方法
       private static void pictureCopy_PowerButton(string pictureName, out int picture_id, int exe_backup_path)
       {
           // Same steps as pictureCopy_HomeTheater, using the Elec_images folder and table for
           // power-button images, and returning 0 when the source file is missing or empty.
           if (pictureName.EndsWith("\r")) pictureName = pictureName.Replace("\r", "");
           string pictureName_extendname = pictureName + ".png";//图片路径
           string pictureName_dataBasePath = "\\Elec_images\\" + pictureName_extendname;
           string pictureName_dataBasePath_pd = System.IO.Directory.GetParent(selectFolderPath_Import).ToString();
           string pictureName_allPath = selectFolderPath_Import;
           if (exe_backup_path == 1) pictureName_allPath = pictureName_dataBasePath_pd + "\\Elec_images";

           string picturePath = Path.Combine(pictureName_allPath, pictureName_extendname);
           if (File.Exists(picturePath) && (new FileInfo(picturePath).Length > 0))
           {
               string picSql = string.Format("select * from Elec_images where pic_extendname='{0}'", toSqlText(pictureName_extendname));
               object[][] picArr = clsDataConnect.getData(picSql);
               if (picArr == null)
               {
                   string picInstSql = string.Format("insert into Elec_images(pic_name,pic_extendname,pic_path) values('{0}','{1}','{2}')", toSqlText(pictureName), toSqlText(pictureName_extendname), toSqlText(pictureName_dataBasePath));
                   picture_id = clsDataConnect.getIdentity(picInstSql, "Elec_images");
               }
               else
               {
                   picture_id = int.Parse(picArr[0][0].ToString());
               }
               //--
               string saveFilePath = Application.StartupPath + "\\Elec_images";
               if (!Directory.Exists(saveFilePath))
                   Directory.CreateDirectory(saveFilePath);
               string saveFileFullPath = Path.Combine(saveFilePath, pictureName_extendname);
               copyObject.CopyFile(picturePath, saveFileFullPath);
           }
           else
           {
               picture_id = 0;
           }
       }
       //zuHeImage图片处理公共方法
       private static void pictureCopy_ZuHe(string pictureName, out int picture_id, int exe_backup_path)
       {
           // Same steps as pictureCopy_HomeTheater, using the ZuHe_logo folder and table for
           // combination and combination-scene images.
           if (pictureName.EndsWith("\r")) pictureName = pictureName.Replace("\r", "");
           string pictureName_extendname = pictureName + ".png";//图片路径
           string pictureName_dataBasePath = "\\ZuHe_logo\\" + pictureName_extendname;
           string pictureName_dataBasePath_pd = System.IO.Directory.GetParent(selectFolderPath_Import).ToString();
           string pictureName_allPath = selectFolderPath_Import;
           if (exe_backup_path == 1) pictureName_allPath = pictureName_dataBasePath_pd + "\\ZuHe_logo";

           string picturePath = Path.Combine(pictureName_allPath, pictureName_extendname);
           if (File.Exists(picturePath) && (new FileInfo(picturePath).Length > 0))
           {
               string picSql = string.Format("select * from ZuHe_logo where pic_extendname='{0}'", toSqlText(pictureName_extendname));
               object[][] picArr = clsDataConnect.getData(picSql);
               if (picArr == null)
               {
                   string picInstSql = string.Format("insert into ZuHe_logo(pic_name,pic_extendname,pic_path) values('{0}','{1}','{2}')", toSqlText(pictureName), toSqlText(pictureName_extendname), toSqlText(pictureName_dataBasePath));
                   picture_id = clsDataConnect.getIdentity(picInstSql, "ZuHe_logo");
               }
               else
               {
                   picture_id = int.Parse(picArr[0][0].ToString());
               }
               //--
               string saveFilePath = Application.StartupPath + "\\ZuHe_logo";
               if (!Directory.Exists(saveFilePath))
                   Directory.CreateDirectory(saveFilePath);
               string saveFileFullPath = Path.Combine(saveFilePath, pictureName_extendname);
               copyObject.CopyFile(picturePath, saveFileFullPath);
           }
           else
           {
               picture_id = 0;
           }
       }
       //scene图片处理Scene_name公共方法
       private static void pictureCopy_Scene(string pictureName, out int picture_id, int exe_backup_path)
       {
           // Same steps as pictureCopy_HomeTheater, using the Scene_images folder and table for
           // room scene images.
           if (pictureName.EndsWith("\r")) pictureName = pictureName.Replace("\r", "");
           string pictureName_extendname = pictureName + ".png";//图片路径
           string pictureName_dataBasePath = "\\Scene_images\\" + pictureName_extendname;
           string pictureName_dataBasePath_pd = System.IO.Directory.GetParent(selectFolderPath_Import).ToString();
           string pictureName_allPath = selectFolderPath_Import;
           if (exe_backup_path == 1) pictureName_allPath = pictureName_dataBasePath_pd + "\\Scene_images";

           string picturePath = Path.Combine(pictureName_allPath, pictureName_extendname);
           if (File.Exists(picturePath) && (new FileInfo(picturePath).Length > 0))
           {
               string picSql = string.Format("select * from Scene_images where pic_extendname='{0}'", toSqlText(pictureName_extendname));
               object[][] picArr = clsDataConnect.getData(picSql);
               if (picArr == null)
               {
                   string picInstSql = string.Format("insert into Scene_images(pic_name,pic_extendname,pic_path) values('{0}','{1}','{2}')", toSqlText(pictureName), toSqlText(pictureName_extendname), toSqlText(pictureName_dataBasePath));
                   picture_id = clsDataConnect.getIdentity(picInstSql, "Scene_images");
               }
               else
               {
                   picture_id = int.Parse(picArr[0][0].ToString());
               }
               //--
               string saveFilePath = Application.StartupPath + "\\Scene_images";
               if (!Directory.Exists(saveFilePath))
                   Directory.CreateDirectory(saveFilePath);
               string saveFileFullPath = Path.Combine(saveFilePath, pictureName_extendname);
               copyObject.CopyFile(picturePath, saveFileFullPath);
           }
           else
           {
               picture_id = 0;
           }
       }
       /// <summary>
       /// Same steps as pictureCopy_HomeTheater, using the TV_logo folder and table. It is called
       /// for every program; an empty name looks for a file named '.png' and otherwise yields 0.
       /// </summary>
       private static void pictureCopy_TvPrograms(string pictureName, out int picture_id, int exe_backup_path)
       {
           if (pictureName.EndsWith("\r")) pictureName = pictureName.Replace("\r", "");
           string pictureName_extendname = pictureName + ".png";//图片路径
           string pictureName_dataBasePath = "\\TV_logo\\" + pictureName_extendname;
           string pictureName_dataBasePath_pd = System.IO.Directory.GetParent(selectFolderPath_Import).ToString();
           string pictureName_allPath = selectFolderPath_Import;
           if (exe_backup_path == 1) pictureName_allPath = pictureName_dataBasePath_pd + "\\TV_logo";

           string picturePath = Path.Combine(pictureName_allPath, pictureName_extendname);
           if (File.Exists(picturePath) && (new FileInfo(picturePath).Length > 0))
           {
               string picSql = string.Format("select * from TV_logo where pic_extendname='{0}'", toSqlText(pictureName_extendname));
               object[][] picArr = clsDataConnect.getData(picSql);
               if (picArr == null)
               {
                   string picInstSql = string.Format("insert into TV_logo(pic_name,pic_extendname,pic_path) values('{0}','{1}','{2}')", toSqlText(pictureName), toSqlText(pictureName_extendname), toSqlText(pictureName_dataBasePath));
                   picture_id = clsDataConnect.getIdentity(picInstSql, "TV_logo");
               }
               else
               {
                   picture_id = int.Parse(picArr[0][0].ToString());
               }
               //--
               string saveFilePath = Application.StartupPath + "\\TV_logo";
               if (!Directory.Exists(saveFilePath))
                   Directory.CreateDirectory(saveFilePath);
               string saveFileFullPath = Path.Combine(saveFilePath, pictureName_extendname);
               copyObject.CopyFile(picturePath, saveFileFullPath);
           }
           else
           {
               picture_id = 0;
           }
       }



       /// <summary>
       /// Compares the lower-cased text and returns a fixed spelling, so 'vol+' and 'VOL+' both
       /// give 'VOL+', and 'mac' and 'mic' both map to 'MIC'. Unknown text comes back with its
       /// original case.
       /// </summary>
       private static string getKaLaOk_cotrltype(string text)
       {
           string result = text;
           text = text.ToLower();
           if (text == "on") result = "On";
           if (text == "off") result = "Off";
           if (text == "vol-") result = "VOL-";
           if (text == "vol+") result = "VOL+";
           if (text == "mute") result = "Mute";
           if (text == "sound") result = "Sound";
           if (text == "acc") result = "ACC";
           if (text == "mac") result = "MIC";
           if (text == "mic") result = "MIC";
           if (text == "ktv") result = "KTV";
           if (text == "pc") result = "PC";
           return result;
       }
       /// <summary>
       /// Maps a normalized karaoke command to its display remark. It expects the output of
       /// getKaLaOk_cotrltype, so matches are exact and case-sensitive, and commands without
       /// another form pass through unchanged.
       /// </summary>
       private static string getKaLaOk_remark(string text)
       {
           string result = text;
           if (text == "On") result = "开";
           if (text == "Off") result = "关";
           if (text == "VOL-") result = "VOL-";
           if (text == "VOL+") result = "VOL+";
           if (text == "Mute") result = "静音";
           if (text == "Sound") result = "声道";
           if (text == "ACC") result = "伴声";
           if (text == "MIC") result = "麦克";
           if (text == "KTV") result = "KTV";
           if (text == "PC") result = "电脑";
           return result;
       }

       /// <summary>
       /// Maps Chinese labels and a few English names to command names by exact match. Unmatched
       /// labels are returned unchanged, so they still fill cotrltype.
       /// </summary>
       private static string get232Player_cotrltype(string text)
       {
           string result = text;
           if (text == "声加") result = "VOL+";//声加
           if (text == "声减") result = "VOL-";//声减
           if (text == "停") result = "Stop";
           if (text == "暂停") result = "Pause";
           if (text == "播放") result = "Play";
           if (text == "上曲") result = "Last";
           if (text == "下曲") result = "Next";
           if (text == "关") result = "Off";
           if (text == "开") result = "On";
           if (text == "DVD") result = "DVD";
           if (text == "MP3") result = "MP3";
           if (text == "Radio") result = "Radio";
           if (text == "AUX") result = "AUX";
           return result;
       }
       /// <summary>
       /// Lower-cases first, so English commands match in any case; ToLower leaves Chinese labels
       /// as they are. Unknown text returns in its original case, for example 'Freeze' stays
       /// 'Freeze'.
       /// </summary>
       private static string getProjector_cotrltype(string text)
       {
           string result = text;
           text = text.ToLower();
           if (text == "menu") result = "Menu";
           if (text == "电脑") result = "PC";
           if (text == "自动") result = "Auto";
           if (text == "exit") result = "Exit";
           if (text == "上升") result = "Rose";
           if (text == "下降") result = "Drop";

           if (text == "up") result = "Up";
           if (text == "down") result = "Down";
           if (text == "left") result = "Left";
           if (text == "right") result = "Right";
           if (text == "ok") result = "OK";
           if (text == "ezoom+") result = "EZoom+";
           if (text == "ezoom-") result = "EZoom-";
           if (text == "高清") result = "HD";
           if (text == "视频") result = "Video";
           if (text == "source") result = "Screen Stop";

           if (text == "影幕升") result = "Screen Up";
           if (text == "影幕降") result = "Screen Down";
           if (text == "open") result = "On";
           if (text == "close") result = "Off";
           if (text == "停止") result = "Stop";

           if (text == "contrast") result = "Contrast";
           if (text == "brightness") result = "Brightness";
           if (text == "mode") result = "Mode";
           if (text == "16:9") result = "16:9";
           if (text == "4:3") result = "4:3";
           return result;
       }
       /// <summary>
       /// Turns a normalized projector command into its remark: Chinese remarks for the commands
       /// that had Chinese labels, 'Open' and 'Close' for 'On' and 'Off', and the command itself
       /// otherwise.
       /// </summary>
       private static string getProjector_remark(string text)
       {
           string result = text;
           if (text == "PC") result = "电脑";
           if (text == "Auto") result = "自动";
           if (text == "Rose") result = "上升";
           if (text == "Drop") result = "下降";

           if (text == "HD") result = "高清";
           if (text == "Video") result = "视频";
           if (text == "Screen Stop") result = "Source";
           if (text == "Screen Up") result = "影幕升";
           if (text == "Screen Down") result = "影幕降";

           if (text == "On") result = "Open";
           if (text == "Off") result = "Close";
           if (text == "Stop") result = "停止";
           return result;
       }
       /// <summary>
       /// Lower-cases first and accepts spellings with and without spaces; for example 'Quick
       /// Forward' and 'quickforward' both give 'Fast'. Unknown text keeps its original case.
       /// </summary>
       private static string getHDPlayer_cotrltype(string text)
       {
           string result = text;
           text = text.ToLower();
           if (text == "up") result = "Up";//上
           if (text == "down") result = "Down";//下
           if (text == "left") result = "Left";//左
           if (text == "right") result = "Right";//右
           if (text == "ok") result = "OK";//确认
           if (text == "nextone") result = "Next";
           if (text == "onone") result = "Last";
           if (text == "quickbackward") result = "Rewind";
           if (text == "quick backward") result = "Rewind";
           if (text == "quickforward") result = "Fast";
           if (text == "quick forward") result = "Fast";
           if (text == "play") result = "Play";
           if (text == "vol+") result = "VOL+";
           if (text == "mute") result = "Mute";//静音
           if (text == "vol-") result = "VOL-";
           if (text == "开") result = "On";
           if (text == "关") result = "Off";


           if (text == "return") result = "Return";
           if (text == "menu") result = "Menu";
           if (text == "lr") result = "Sound";
           if (text == "word") result = "Subtitle";
           if (text == "io") result = "Out";
           if (text == "stop") result = "Stop";

           if (text == "set") result = "Set";
           if (text == "pause") result = "Pause";
           if (text == "media") result = "Media";
           if (text == "msource") result = "Input";
           if (text == "media source") result = "Input";
           return result;
       }
       /// <summary>
       /// Gives the remark for a normalized HD player command, mostly a longer English form; for
       /// example 'Fast' becomes 'Quick Forward' and 'Input' becomes 'Media Source'.
       /// </summary>
       private static string getHDPlayer_remark(string text)
       {
           string result = text;
           if (text == "Rewind") result = "Quick Backward";
           if (text == "Fast") result = "Quick Forward";
           if (text == "On") result = "开";
           if (text == "Off") result = "关";

           if (text == "Sound") result = "LR";//LR
           if (text == "Subtitle") result = "Word";
           if (text == "Out") result = "IO";
           if (text == "Input") result = "Media Source";
           return result;
       }

       /// <summary>
       /// Exact, case-sensitive match: 'ON' and 'OFF' match only in upper case, and the rest only
       /// in lower case. For example, 'on' is returned unchanged.
       /// </summary>
       private static string getTvSatellite_tvName(string text)
       {
           string result = text;
           if (text == "ON") result = "On";//开
           if (text == "OFF") result = "Off";//关
           if (text == "ch+") result = "CH+";//CH+
           if (text == "ch-") result = "CH-";//CH-
           if (text == "vol+") result = "VOL+";
           if (text == "vol-") result = "VOL-";
           if (text == "left") result = "Left";//左
           if (text == "right") result = "Right";//右
           if (text == "ok") result = "OK";//确认
           return result;
       }
       /// <summary>
       /// Exact, case-sensitive mapping of lower-case TV command names to their stored spelling.
       /// Upper-case input such as 'MENU' is returned unchanged.
       /// </summary>
       private static string getTv_cotrltype(string text)
       {
           string result = text;
           if (text == "menu") result = "Menu";//菜单
           if (text == "info") result = "Info";//信息
           if (text == "input") result = "Input";//输入
           if (text == "source") result = "Source";//信源
           if (text == "recall") result = "Recall";//上一台
           if (text == "aspect") result = "Aspect";//画面比例
           if (text == "mute") result = "Mute";//静音
           if (text == "cancel") result = "Cancel";//退出
           if (text == "return") result = "Return";//返回
           if (text == "ch+") result = "CH+";//频道+
           if (text == "ch-") result = "CH-";//频道-
           if (text == "vol+") result = "VOL+";//音量+
           if (text == "vol-") result = "VOL-";//音量-
           if (text == "up") result = "Up";//上
           if (text == "down") result = "Down";//下
           if (text == "left") result = "Left";//左
           if (text == "right") result = "Right";//右
           if (text == "ok") result = "OK";//确认
           if (text == "3D") result = "3D";
           return result;
       }

       /// <summary>
       /// Exact, case-sensitive mapping of DVD command names to stored spellings, with the Chinese
       /// labels for on and off becoming 'On' and 'Off'.
       /// </summary>
       private static string getDVD_cotrltype(string text)
       {
           string result = text;
           if (text == "nextone") result = "Next";
           if (text == "onone") result = "Last";
           if (text == "rewind") result = "Rewind";
           if (text == "fast") result = "Fast";
           if (text == "play") result = "Play";
           if (text == "mute") result = "Mute";//静音
           if (text == "开") result = "On";
           if (text == "关") result = "Off";

           if (text == "return") result = "Return";
           if (text == "menu") result = "Menu";
           if (text == "sound") result = "Sound";
           if (text == "subtitle") result = "Subtitle";
           if (text == "out") result = "Out";
           if (text == "stop") result = "Stop";
           if (text == "vol+") result = "VOL+";
           if (text == "vol-") result = "VOL-";

           if (text == "up") result = "Up";
           if (text == "down") result = "Down";
           if (text == "left") result = "Left";
           if (text == "right") result = "Right";
           if (text == "ok") result = "OK";//确认
           
           return result;
       }
       /// <summary>
       /// Both 'On' and 'on', and both 'Off' and 'off', give Chinese remarks. Every other command
       /// is its own remark.
       /// </summary>
       private static string getDVD_remark(string text)
       {
           string result = text;
           if (text == "On") result = "开";
           if (text == "Off") result = "关";
           if (text == "on") result = "开";
           if (text == "off") result = "关";
           return result;
       }
       /// <summary>
       /// Lower-cases first. Chinese labels such as '静音' still match, because ToLower leaves them
       /// as they are.
       /// </summary>
       private static string getPA_cotrltype(string text)
       {
           string result = text;
           text = text.ToLower();
           if (text == "vol+") result = "VOL+";
           if (text == "vol-") result = "VOL-";
           if (text == "静音") result = "Mute";
           if (text == "声道") result = "Sound";

           if (text == "开") result = "On";
           if (text == "关") result = "Off";

           if (text == "navigation") result = "Navigation";
           if (text == "dvd") result = "DVD";
           if (text == "cd") result = "CD";
           if (text == "tv") result = "TV";
           if (text == "mode") result = "Mode";
           return result;
       }
       private static string getPA_remark(string text)
       {
           string result = text;
           if (text == "Mute") result = "静音";
           if (text == "Sound") result = "声道";
           if (text == "On") result = "开";
           if (text == "Off") result = "关";
           return result;
       }
       /// <summary>
       /// Unlike the other mappers, this returns null for unknown text, which makes the media loop
       /// skip that line. Matching ignores case and accepts two spellings for several commands; for
       /// example 'xunhuan' and 'Cycle List' both give 'Cycle List'.
       /// </summary>
       private static string getMedia_multiName(string text)
       {
           string result = null;
           text = text.ToLower();
           if (text == "ok") result = "OK";//确认
           if (text == "up") result = "Up";
           if (text == "down") result = "Down";
           if (text == "left") result = "Left";
           if (text == "right") result = "Right";
           if (text == "return") result = "Return";
           if (text == "on") result = "On";
           if (text == "off") result = "Off";
           if (text == "onone") result = "Last";
           if (text == "last") result = "Last";
           if (text == "play") result = "Play";
           if (text == "nextone") result = "Next";
           if (text == "next") result = "Next";
           if (text == "rewind") result = "Rewind";
           if (text == "stop") result = "Stop";
           if (text == "fast") result = "Fast";

           if (text == "xunhuan") result = "Cycle List";
           if (text == "cycle list") result = "Cycle List";
           if (text == "suiji") result = "Repeat Once";
           if (text == "repeat once") result = "Repeat Once";
           if (text == "shunxu") result = "Order";
           if (text == "order") result = "Order";

           if (text == "vol+") result = "VOL+";
           if (text == "mute") result = "Mute";//静音
           if (text == "vol-") result = "VOL-";
           return result;
       }

       /// <summary>
       /// Maps labels to remarks by exact, case-sensitive match; for example '5#' gives '5', '开'
       /// gives 'On' and 'Cancel' gives 'Exit'. Unmatched text is its own remark.
       /// </summary>
       private static string getTv_remarks(string text)
       {
           string result = text;
           if (text == "开") result = "On";
           if (text == "关") result = "Off";
           if (text == "menu") result = "Menu";
           if (text == "info") result = "Info";
           if (text == "input") result = "Input";//输入
           if (text == "source") result = "Source";//信源
           if (text == "recall") result = "Recall";//上一台
           if (text == "aspect") result = "Aspect";//画面比例
           if (text == "mute") result = "Mute";//静音
           if (text == "Cancel") result = "Exit";//退出
           if (text == "1#") result = "1";
           if (text == "2#") result = "2";
           if (text == "3#") result = "3";
           if (text == "4#") result = "4";
           if (text == "5#") result = "5";
           if (text == "6#") result = "6";
           if (text == "7#") result = "7";
           if (text == "8#") result = "8";
           if (text == "9#") result = "9";
           if (text == "切换") result = "Change";
           if (text == "0#") result = "0";
           if (text == "return") result = "Return";//返回
           if (text == "ch+") result = "CH+";//频道+
           if (text == "ch-") result = "CH-";//频道-
           if (text == "vol+") result = "VOL+";//音量+
           if (text == "vol-") result = "VOL-";//音量-
           if (text == "up") result = "Up";//上
           if (text == "down") result = "Down";//下
           if (text == "left") result = "Left";//左
           if (text == "right") result = "Right";//右
           if (text == "ok") result = "OK";//确认
           if (text == "3D") result = "3D";
           return result;
       }
       /// <summary>
       /// Finds a program id in this room's tvshowName table by exact name, taking the first column
       /// of the first matching row, and returns 0 when nothing matches. It must run after that
       /// table is filled for the room.
       /// </summary>
       private static int getProgramIDwithName(string proName, string room_id)
       {
           int result = 0;
           string strIn = string.Format("select * from tvshowName{0} where listName='{1}'", room_id, toSqlText(proName));
           object[][] array = clsDataConnect.getData(strIn);
           if (array != null) result = int.Parse(array[0][0].ToString());
           return result;
       }
       //SQL文本值中的单引号转义
       private static string toSqlText(string value)
       {
           // Doubles single quotes so the value fits inside a quoted SQL literal; for example It's
           // becomes It''s. null passes through, and string.Format then writes it as an empty
           // string.
           if (value == null) return value;
           return value.Replace("'", "''");
       }
       //SQL数值：只接受数字文本，否则为NULL
       private static string toSqlNumber(string value)
       {
           // Returns the trimmed text when it parses as a plain decimal in the invariant culture,
           // and otherwise the SQL keyword NULL. A sign, a decimal point and surrounding spaces
           // are allowed, but not thousands separators or exponents: ' 12 ' gives '12', '-3.5'
           // stays '-3.5', and '1,000', '' and 'abc' all give 'NULL'.
           decimal number;
           if (value != null && decimal.TryParse(value, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint | NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite, CultureInfo.InvariantCulture, out number)) return value.Trim();
           return "NULL";
       }
    }
}
