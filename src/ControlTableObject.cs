/*
 * Keeps the project database schema in step with what the editor expects, and adds helpers for
 * picture-usage records, background-music playlists, app.config settings, a machine identity check
 * and a URL probe. All database work goes through clsDataConnect: each getData result is tested
 * for null to choose between creating, inserting or skipping, and ExceSql runs every SQL string
 * built here. createEmptyTable creates or migrates the tables that the other database helpers
 * query, and it ends by calling checkFieldThenCreateTable. Playlist import runs from
 * addBackMusicListAndPlsMusicNameList through readPLSContextFromPLSFile into getBytesToString,
 * which share the static plsMusicNameList. judgeStartProgramFirstTime combines
 * getCPUID_MACaddress, JiaMi and the app.config helpers to set the isFirstRun and
 * isSoftVersionChange flags.
 */
using System;
using System.Data;
using System.Configuration;
using System.Collections;
using System.Web;
using System.Windows.Forms;
using System.Management;
using System.IO;

namespace EditLorlarix
{
    /// <summary>
    /// Every member is static, so the flags, the machine identity string, the playlist name list
    /// and the text-file counter are shared by all callers in the process. A value left behind by
    /// one call is what the next call sees.
    /// </summary>
    class ControlTableObject
    {
        /// <summary>
        /// 返回设备名缺省值
        /// </summary>
        /// <param name="devType"></param>
        public static String getDeviceNameDefault(String devType)
        {
            // Stays "Default Name" for any parsed value outside 1 to 25, because the switch below
            // has no default branch.
            string defaultString = "Default Name";
            // int.Parse throws on null or non-numeric input, so the caller has to pass a numeric
            // string. For example, "2" selects Languages.dLight, while "0" or "26" falls through
            // and keeps "Default Name".
            switch (int.Parse(devType))
            {
                case 1:
                    defaultString = Languages.dTv; break;
                case 2:
                    defaultString = Languages.dLight; break;
                case 3:
                    defaultString = Languages.dAir; break;
                case 4:
                    defaultString = Languages.dScene; break;
                case 5:
                    defaultString = Languages.dDVD; break;
                case 6:
                    defaultString = Languages.dCur; break;
                case 7:
                    defaultString = Languages.dBg; break;
                case 8:
                    defaultString = Languages.dMedia; break;
                case 9:
                    defaultString = Languages.dPA; break;
                case 10:
                    defaultString = Languages.dMonitor; break;
                case 11:
                    defaultString = Languages.dSecur; break;
                case 12:
                    defaultString = Languages.dHD; break;
                case 13:
                    defaultString = Languages.dProj; break;
                case 14:
                    defaultString = Languages.dCeM; break;
                case 15:
                    defaultString = Languages.dZuhe; break;
                case 16:
                    defaultString = Languages.dKala; break;
                case 17:
                    defaultString = Languages.dDire; break;
                case 18:
                    defaultString = Languages.dEM; break;
                case 19:
                    defaultString = Languages.diiva; break;
                case 20:
                    defaultString = Languages.dDIY; break;
                case 21:
                    defaultString = Languages.GelingsiAC; break;
                case 22:
                    defaultString = Languages.dyuyin; break;
                case 23:
                    defaultString = Languages.shaPanControl; break;
                case 24:
                    defaultString = Languages.dHomeTheater; break;
                case 25:
                    defaultString = Languages.powerSetting; break;
            }
            // The result goes into SQL text only after escapeSql, as in the cDeviceOrder
            // migration, because a localized name may contain a quote.
            return defaultString;
        }

        //SQL字符串中的单引号转义
        private static string escapeSql(string value)
        {
            // A null input returns null. string.Format then writes null as an empty string, so a
            // null value ends up as '' inside the quotes.
            if (value == null)
                return null;
            // Doubles each single quote so the value stays inside the quoted SQL literal it is
            // formatted into. For example, O'Neil becomes O''Neil.
            return value.Replace("'", "''");
        }

        /// <summary>
        /// 用来执行创建空表的操作
        /// </summary>
        public static void createEmptyTable()
        {
            //cDeviceOrder
            string createString = string.Format("select * from cDeviceOrder");
            // Each block in this method probes a table with select * and treats a null result as
            // the signal to run the create statement. Running the method again skips any table
            // that already yields data.
            object[][] arrResultCDevorder = clsDataConnect.getData(createString);

            if (arrResultCDevorder == null)
            {
                // cDevice_cid and cDevice_orderNum are filled from the same per-zone device value
                // by the migration below. sZone_ID ties each row to a row of sZone.
                createString = string.Format("create table cDeviceOrder(id AutoIncrement not null primary key" +
                    ",cDevice_Name string" +
                    ",cDevice_cid int not null default 0" +
                    ",cDevice_orderNum int not null default 0,sZone_ID int not null default 0)");
                clsDataConnect.ExceSql(createString);
            }

            //sZone
            createString = string.Format("select * from sZone");
            // The sZone result is needed twice: null leads to creating sZone, and non-null drives
            // the migration of each zone's cDevice table into cDeviceOrder.
            object[][] arrResultSZone = clsDataConnect.getData(createString);
            if (arrResultSZone == null)
            {
                createString = string.Format("create table sZone(id AutoIncrement not null primary key,zoneName string,backimage string,autoID int not null default 0,memos memo)");
                clsDataConnect.ExceSql(createString);
            }
            else
            {
                // For each zone, rows are copied from the table named cDevice plus the zone's ID
                // column into cDeviceOrder, and then that per-zone table is dropped.
                for (int i = 0; i < arrResultSZone.Length; i++)
                {
                    // Column 0 of an sZone row is its ID. For example, zone ID 3 reads table
                    // cDevice3.
                    createString = string.Format("select * from cDevice{0}", arrResultSZone[i][0].ToString());
                    object[][] arrResultAnZone = clsDataConnect.getData(createString);
                    if (arrResultAnZone != null)
                    {
                        for (int j = 0; j < arrResultAnZone.Length; j++)
                        {
                            // Guards against duplicates: a device is inserted only when no
                            // cDeviceOrder row already has the same cid and zone, so repeated runs
                            // do not add copies.
                            string temp = string.Format("select * from cDeviceOrder where cDevice_cid={0} and sZone_ID={1}", arrResultAnZone[j][1].ToString(), arrResultSZone[i][0].ToString());
                            object[][] ordertemp = clsDataConnect.getData(temp);
                            if (ordertemp == null)
                            {
                                // Column 1 of the cDevice row is used as the type code for the
                                // default name, as the cid and as the order number. For example,
                                // value 2 in zone 3 inserts the Languages.dLight text with cid 2,
                                // order 2 and sZone_ID 3.
                                createString = string.Format("insert into cDeviceOrder(cDevice_Name,cDevice_cid,cDevice_orderNum,sZone_ID) values('{0}',{1},{2},{3})", escapeSql(getDeviceNameDefault(arrResultAnZone[j][1].ToString())), arrResultAnZone[j][1].ToString(), arrResultAnZone[j][1].ToString(), arrResultSZone[i][0].ToString()); ;
                                clsDataConnect.ExceSql(createString);
                            }
                        }
                        // The drop happens only after every row has been checked or copied.
                        // Dropping first would lose the rows this loop reads.
                        createString = string.Format("drop table cDevice{0}", arrResultSZone[i][0].ToString());
                        clsDataConnect.ExceSql(createString);
                    }
                    else
                    {
                        //发信器或者是传感器，或者是广播控制
                        createString = string.Format("drop table cDevice{0}", arrResultSZone[i][0].ToString());
                        // When the per-zone table yields no rows it is dropped as well, so after
                        // this loop no zone's cDevice table is kept.
                        clsDataConnect.ExceSql(createString);
                    }

                }
            }

            //视频联动门锁
            createString = string.Format("SELECT * FROM VideoLock");
            object[][] arrResultVLock = clsDataConnect.getData(createString);
            if (arrResultVLock == null)
            {
                // Issues a drop before the create when the probe returns null, so the create
                // statement always runs against a table name that was just dropped.
                createString = string.Format("DROP TABLE VideoLock");
                clsDataConnect.ExceSql(createString);
                createString = string.Format("CREATE TABLE VideoLock(ID AutoIncrement not null primary key,"
                    + "Name string,"
                    + "SubNet int not null default 0, "
                    + "Device int not null default 0,"
                    + "Pwd string, "
                    + "Remark string)");
                clsDataConnect.ExceSql(createString);
            }

            //PhoneBook，家庭通话
            createString = string.Format("SELECT * FROM PhoneBook");
            object[][] arrResultPhoneBook = clsDataConnect.getData(createString);
            if (arrResultPhoneBook == null)
            {
                // Same drop-then-create order as VideoLock, used for PhoneBook.
                createString = string.Format("DROP TABLE PhoneBook");
                clsDataConnect.ExceSql(createString);
                createString = string.Format("CREATE TABLE PhoneBook(ID AutoIncrement not null primary key,"
                    + "Name string,"
                    + "IP string, "
                    + "Remark string)");
                clsDataConnect.ExceSql(createString);
            }


            //背景音乐
            createString = string.Format("select * from Z_Audio");
            object[][] arrResultZ_Audio = clsDataConnect.getData(createString);
            if (arrResultZ_Audio == null)
            {
                createString = string.Format("create table Z_Audio(ID AutoIncrement not null primary key,roomID int not null default 0, musicName string,snet int not null default 0,sdevid int not null default 0,remarks string)");
                clsDataConnect.ExceSql(createString);
            }

            //音乐列表
            createString = string.Format("select * from Z_Audio_List");
            object[][] arrResultZ_Audio_List = clsDataConnect.getData(createString);
            if (arrResultZ_Audio_List == null)
            {
                // ZAudioID is filled with a music button ID by
                // addBackMusicListAndPlsMusicNameList, and deleteBackMusicListWithName matches on
                // it, so ZAudioName together with ZAudioID identifies a playlist entry.
                createString = string.Format("create table Z_Audio_List(ID AutoIncrement not null primary key,ZAudioID int not null default 0, ZAudioName string,remarks string)");
                clsDataConnect.ExceSql(createString);
            }

            //门禁监控名称表
            createString = string.Format("select * from menjinName");
            object[][] arrResultmenjinName = clsDataConnect.getData(createString);
            if (arrResultmenjinName == null)
            {
                createString = string.Format("create table menjinName(ID AutoIncrement not null primary key,listName string, zid int not null default 0,caUrl string,remarks string)");
                clsDataConnect.ExceSql(createString);
            }

            //门禁监控相机表1
            createString = string.Format("select * from menjinCamera1");
            object[][] arrResultmenjinCamera1 = clsDataConnect.getData(createString);
            if (arrResultmenjinCamera1 == null)
            {
                createString = string.Format("create table menjinCamera1(ID AutoIncrement not null primary key,caType int not null default 1,caUrl string,caIP string,caPort string,caAdmin string,caPW string,caChanel string,remarks string,switchHao int not null default 0,switchValue int not null default 0,remoteValue string)");
                clsDataConnect.ExceSql(createString);
            }

            //门禁监控设备
            createString = string.Format("select * from menjinDevice");
            object[][] arrResultmenjinDevice = clsDataConnect.getData(createString);
            if (arrResultmenjinDevice == null)
            {
                createString = string.Format("create table menjinDevice(ID AutoIncrement not null primary key,SubNet int not null default 0, Devid int not null default 0,dtype int not null default 0,object1 int not null default 0,object2 int not null default 0,menjinid int not null default 0,remarks string)");
                clsDataConnect.ExceSql(createString);
            }

            //电视墙背景图
            createString = string.Format("select * from TV_logo");
            object[][] arrResultTV_logo = clsDataConnect.getData(createString);
            if (arrResultTV_logo == null)
            {
                // A failing create is caught and ignored, so the rest of the method goes on to the
                // next table.
                try
                {
                    createString = string.Format("create table TV_logo(ID AutoIncrement not null primary key,pic_name string,pic_extendname string,pic_path string,remarks string)");
                    clsDataConnect.ExceSql(createString);
                }
                catch
                {

                }
            }

            //组合按钮背景图
            createString = string.Format("select * from ZuHe_logo");
            object[][] arrResultZuHe_logo = clsDataConnect.getData(createString);
            if (arrResultZuHe_logo == null)
            {
                try
                {
                    // The failure is swallowed here too, as for TV_logo.
                    createString = string.Format("create table ZuHe_logo(ID AutoIncrement not null primary key,pic_name string,pic_extendname string,pic_path string,remarks string)");
                    clsDataConnect.ExceSql(createString);
                }
                catch
                {

                }
            }

            //场景按钮背景图
            createString = string.Format("select * from Scene_images");
            object[][] arrResultScene_logo = clsDataConnect.getData(createString);
            if (arrResultScene_logo == null)
            {
                try
                {
                    // Scene_images uses the same five-column layout as TV_logo, so column 3 is
                    // pic_path, which handleScenePic reads.
                    createString = string.Format("create table Scene_images(ID AutoIncrement not null primary key,pic_name string,pic_extendname string,pic_path string,remarks string)");
                    clsDataConnect.ExceSql(createString);
                }
                catch
                {

                }
            }

            //会议界面背景图
            createString = string.Format("select * from HomeYingYuan_images");
            object[][] arrResultHomeYingYuan_logo = clsDataConnect.getData(createString);
            if (arrResultHomeYingYuan_logo == null)
            {
                createString = string.Format("create table HomeYingYuan_images(ID AutoIncrement not null primary key,pic_name string,pic_extendname string,pic_path string,remarks string)");
                clsDataConnect.ExceSql(createString);
            }

            //语音按钮表
            createString = string.Format("select * from yuyinName");
            object[][] arrResultYuyinBut = clsDataConnect.getData(createString);
            if (arrResultYuyinBut == null)
            {
                createString = string.Format("create table yuyinName(ID AutoIncrement not null primary key,yuyinName string,yunyinid int not null default 0,pic int not null default 0,remarks string,sZoneID int not null default 0)");
                clsDataConnect.ExceSql(createString);
            }

            //语音控制设备表
            createString = string.Format("select * from yuyinDevice");
            object[][] arrResultYuyinDev = clsDataConnect.getData(createString);
            if (arrResultYuyinDev == null)
            {
                // Same drop-then-create order as VideoLock. The layout matches the one
                // checkFieldThenCreateTable rebuilds, so the two must be changed together.
                createString = string.Format(" drop table yuyinDevice");
                clsDataConnect.ExceSql(createString);

                createString = string.Format("create table yuyinDevice(ID AutoIncrement not null primary key,SubNet int not null default 0, Devid int not null default 0,dtype int not null default 0,object1 int not null default 0,object2 int not null default 0,yuyinid int not null default 0,pic int not null default 0,remark memo,sZoneID int not null default 0,object3 int not null default 0)");
                clsDataConnect.ExceSql(createString);
            }
            else
            {
                // Detects an older yuyinDevice layout. Reading index 10 of the first row throws
                // when the row has fewer than 11 columns (for example 10), and the catch then adds
                // object3.
                try
                {
                    string str = arrResultYuyinDev[0][10].ToString();
                }
                catch
                {
                    // Adds the missing column with default 0, and the update that follows sets
                    // object3 to 255 on every existing row.
                    createString = string.Format("alter table yuyinDevice add COLUMN object3 int not null default 0");
                    clsDataConnect.ExceSql(createString);
                    createString = string.Format("update yuyinDevice set object3={0}", 255);
                    clsDataConnect.ExceSql(createString);
                }
            }

            //背投信息表
            createString = string.Format("select * from diiva");
            object[][] arrResultDiiva = clsDataConnect.getData(createString);
            if (arrResultDiiva == null)
            {
                createString = string.Format("create table diiva(ID AutoIncrement not null primary key,diivaName string,subnetID int not null default 0,deviceID int not null default 0,sZone_ID int not null default 0,memos string)");
                clsDataConnect.ExceSql(createString);
            }

            //背投电源、遮幅遮片控制
            createString = string.Format("select * from diiva_Zone");
            object[][] diivaZone_table = clsDataConnect.getData(createString);
            if (diivaZone_table == null)
            {
                createString = string.Format("create table diiva_Zone(ID AutoIncrement not null primary key,zoneName string,zoneNumber int not null default 0,sZone_ID int not null default 0)");
                clsDataConnect.ExceSql(createString);
            }

            //背投控制信号源切换
            createString = string.Format("select * from diiva_Source");
            object[][] diivaSource_table = clsDataConnect.getData(createString);
            if (diivaSource_table == null)
            {
                createString = string.Format("create table diiva_Source(ID AutoIncrement not null primary key,sourceName string,sourceNumber int not null default 0,sZone_ID int not null default 0,sourceImage int not null default 0)");
                clsDataConnect.ExceSql(createString);
            }

            //采集温度数据显示设备列表
            createString = string.Format("select * from TemperatureDisplay");
            object[][] arrResultTemperatureDis = clsDataConnect.getData(createString);
            if (arrResultTemperatureDis == null)
            {
                createString = string.Format("create table TemperatureDisplay(ID AutoIncrement not null primary key,SubNet_indoor int not null default 0, Devid_indoor int not null default 0,Channel_indoor int not null default 1,display_indoor int not null default 0,SubNet_outdoor int not null default 0,Devid_outdoor int not null default 0,Channel_outdoor int not null default 1,display_outdoor int not null default 0,sZoneID int not null default 0,SubNet_air int not null default 0, Devid_air int not null default 0,Channel_air int not null default 1,display_air int not null default 0)");
                clsDataConnect.ExceSql(createString);
            }

            //其他设置信息表
            createString = string.Format("select * from LocalSettingTable");
            object[][] localSetting_Table = clsDataConnect.getData(createString);
            if (localSetting_Table == null)
            {
                createString = string.Format("create table LocalSettingTable(ID AutoIncrement not null primary key,SecurityLockPWD string,MediaServerIP string)");
                clsDataConnect.ExceSql(createString);
            }

            //默认信息
            createString = string.Format("select * from SoftDefaultSetting");
            object[][] softDefaultSetting_Table = clsDataConnect.getData(createString);
            if (softDefaultSetting_Table == null)
            {
                createString = string.Format("create table SoftDefaultSetting(ID AutoIncrement not null primary key,uploadAddress string,downDefaultMovieListAddr string)");
                clsDataConnect.ExceSql(createString);
            }

            // Runs on every call, whether or not SoftDefaultSetting was just created with this
            // column. How a column that already exists is handled is left to ExceSql.
            createString = string.Format("alter table SoftDefaultSetting add COLUMN downDefaultMovieListAddr string");
            clsDataConnect.ExceSql(createString);

            //播放列表名称记录
            createString = string.Format("select * from PlsListMusicList");
            object[][] PLSListNameList_Table = clsDataConnect.getData(createString);
            if (PLSListNameList_Table == null)
            {
                // Playlists are keyed by plsName, plsNumber, music_btn_id and zone_id.
                // readPLSContextFromPLSFile looks up and inserts rows with all four, and the
                // delete helpers filter on subsets of them.
                createString = string.Format("create table PlsListMusicList(ID AutoIncrement not null primary key,plsName string,plsNumber int not null default 0,music_btn_id int not null default 0,zone_id int not null default 0)");
                clsDataConnect.ExceSql(createString);
            }

            //播放列表每一行对应的歌曲列表记录
            createString = string.Format("select * from PlsMusicNameList");
            object[][] plsMusicNameList_Table = clsDataConnect.getData(createString);
            if (plsMusicNameList_Table == null)
            {
                // plsID holds the ID of a PlsListMusicList row. The delete helpers remove these
                // child rows before their parent rows.
                createString = string.Format("create table PlsMusicNameList(ID AutoIncrement not null primary key,musicName string,plsID int not null default 0)");
                clsDataConnect.ExceSql(createString);
            }

            //工程方案图片使用表
            createString = string.Format("select * from PictureProjectUsedList");
            object[][] picProUsedList_Table = clsDataConnect.getData(createString);
            if (picProUsedList_Table == null)
            {
                // handleProjectPictureUsedRecord rebuilds this table through emptyPicUseRecord,
                // and getUploadFilesCount counts its rows.
                createString = string.Format("create table PictureProjectUsedList(ID AutoIncrement not null primary key,picRelativePath string,userMark string)");
                clsDataConnect.ExceSql(createString);
            }

            //电能使用管理背景图
            createString = string.Format("select * from Elec_images");
            object[][] arrResultElec_logo = clsDataConnect.getData(createString);
            if (arrResultElec_logo == null)
            {
                createString = string.Format("create table Elec_images(ID AutoIncrement not null primary key,pic_name string,pic_extendname string,pic_path string,remarks string)");
                clsDataConnect.ExceSql(createString);
            }


            //微信MAC地址表增加Pwd备注行
            createString = string.Format("select * from WechatMAC");
            object[][] arrResultWechatMAC = clsDataConnect.getData(createString);
            if (arrResultWechatMAC == null)
            {
                // Same drop-then-create order as VideoLock, here with the Pwd column in the
                // layout.
                createString = string.Format("drop table WechatMAC");
                clsDataConnect.ExceSql(createString);
                createString = string.Format("create table WechatMAC(ID AutoIncrement not null primary key,MAC string,Pwd string,Remark string)");
                clsDataConnect.ExceSql(createString);
            }

            //微信服务器中登记的房间MAC号表增加房间名称行
            createString = string.Format("select * from WechatRoomMAC");
            object[][] arrResultWechatRoomMAC = clsDataConnect.getData(createString);
            if (arrResultWechatRoomMAC == null)
            {
                createString = string.Format("drop table WechatRoomMAC");
                clsDataConnect.ExceSql(createString);
                // Same drop-then-create order, here with the RoomName column in the layout.
                createString = string.Format("create table WechatRoomMAC(ID AutoIncrement not null primary key,MAC string,RoomName string)");
                clsDataConnect.ExceSql(createString);
            }

            //确定字段是否存在，然后创建表
            checkFieldThenCreateTable();
        }

        /// <summary>
        /// 获取默认的IP地址
        /// </summary>
        /// <returns></returns>
        public static String getUploadIPAddress()
        {
            // Stays empty when SoftDefaultSetting yields no data, so callers get "" rather than
            // null.
            String uploadAddress = "";
            String createString = string.Format("select * from SoftDefaultSetting");
            object[][] retArray = clsDataConnect.getData(createString);

            if (retArray != null)
            {
                // Reads only the first row. Column 1 is uploadAddress in the layout that
                // createEmptyTable creates.
                uploadAddress = retArray[0][1].ToString();
            }

            return uploadAddress;
        }

        /// <summary>
        /// 设置默认的IP地址
        /// </summary>
        public static void setUploadIPAddress(String ipaddress)
        {
            String createString = string.Format("select * from SoftDefaultSetting");
            object[][] retArray = clsDataConnect.getData(createString);

            // Upsert: update when any row exists, otherwise insert one.
            if (retArray != null)
            {
                // The update has no where clause, so every row's uploadAddress is overwritten.
                // getUploadIPAddress reads back the first row.
                createString = string.Format("update SoftDefaultSetting set uploadAddress='{0}'", escapeSql(ipaddress));
                clsDataConnect.ExceSql(createString);
            }
            else
            {
                createString = string.Format("insert into SoftDefaultSetting(uploadAddress) values('{0}')", escapeSql(ipaddress));
                clsDataConnect.ExceSql(createString);
            }
        }

        /// <summary>
        /// 检测字段是否存在，然后创建表
        /// </summary>
        public static void checkFieldThenCreateTable()
        {
            String createString;
            //yuyinName增加zoneID行
            if (clsDataConnect.fieldExitsOrNot("yuyinName", "sZoneID") == false)
            {
                // Rebuilds yuyinName when fieldExitsOrNot reports that sZoneID is missing.
                // Dropping the table discards its existing rows rather than migrating them.
                createString = string.Format("drop table yuyinName");
                clsDataConnect.ExceSql(createString);
                createString = string.Format("create table yuyinName(ID AutoIncrement not null primary key,yuyinName string,yunyinid int not null default 0,pic int not null default 0,remarks string,sZoneID int not null default 0)");
                clsDataConnect.ExceSql(createString);
            }

            //yuyinDevice增加zoneID行
            if (clsDataConnect.fieldExitsOrNot("yuyinDevice", "sZoneID") == false)
            {
                // Same rebuild for yuyinDevice. Its layout must stay identical to the one in
                // createEmptyTable, including object3.
                createString = string.Format("drop table yuyinDevice");
                clsDataConnect.ExceSql(createString);
                createString = string.Format("create table yuyinDevice(ID AutoIncrement not null primary key,SubNet int not null default 0, Devid int not null default 0,dtype int not null default 0,object1 int not null default 0,object2 int not null default 0,yuyinid int not null default 0,pic int not null default 0,remark memo,sZoneID int not null default 0,object3 int not null default 0)");
                clsDataConnect.ExceSql(createString);
            }
        }

        //更新图片使用记录
        public static void updatePicUsedRecord(string picRelativePath)
        {
            // A path is recorded only once, so images shared by several buttons or zones add a
            // single row each.
            string createString = string.Format("select * from PictureProjectUsedList where picRelativePath='{0}'", escapeSql(picRelativePath));
            object[][] temp = clsDataConnect.getData(createString);
            if (temp == null)
            {
                // Each row is tagged with the fixed mark "PIC".
                createString = string.Format("insert into PictureProjectUsedList(picRelativePath,userMark) values('{0}','{1}')", escapeSql(picRelativePath), "PIC");
                clsDataConnect.ExceSql(createString);
            }
        }

        //创建或更新工程文件图片使用处理
        public static void handleProjectPictureUsedRecord()
        {
            //安防区域总表
            string createString = string.Format("select * from sZone");
            // Nothing is changed when sZone yields no data, so an existing usage list is kept in
            // that case.
            object[][] arrResultSZone = clsDataConnect.getData(createString);
            if (arrResultSZone != null)
            {
                // Clears the usage list before collecting, so the result lists only pictures found
                // in the current zones. Without this, entries for removed pictures would stay.
                emptyPicUseRecord();

                int i, j;
                // Every zone runs through all five handlers. updatePicUsedRecord merges duplicates
                // across zones and handlers.
                for (i = 0; i < arrResultSZone.Length; i++)
                {
                    //工程方案电视墙背景图片
                    handleTVshowPic(arrResultSZone[i][0].ToString());

                    //工程方案场景面板背景图片
                    handleScenePic(arrResultSZone[i][0].ToString());

                    //工程方案组合界面背景图片
                    handleZuHePic(arrResultSZone[i][0].ToString());

                    //工程方案电能背景图片
                    handlePowerPic(arrResultSZone[i][0].ToString());

                    //工程方案家庭影院背景图片
                    handleHomeTheaterPic(arrResultSZone[i][0].ToString());
                }
            }
        }

        //工程方案家庭影院背景图片
        private static void handleHomeTheaterPic(string zoneid)
        {
            //工程方案家庭影院设备表
            string createString = string.Format("select * from HomeYingYuan_Device{0}",zoneid);
            // Reads the per-zone device table whose name is HomeYingYuan_Device followed by the
            // zone ID, for example HomeYingYuan_Device3 for zone 3.
            object[][] Result_zoneid = clsDataConnect.getData(createString);
            if (Result_zoneid != null)
            {
                for (int i = 0; i < Result_zoneid.Length; i++)
                {
                    //工程方案家庭影院设备表使用的图片记录文件
                    createString = string.Format("select * from HomeYingYuan_images where pic_name='{0}'", escapeSql(Result_zoneid[i][2].ToString()));
                    // Columns 2, 3 and 9 of each device row each hold a picture name, and each is
                    // looked up separately in the shared HomeYingYuan_images table.
                    object[][] imageNameResult = clsDataConnect.getData(createString);
                    if (imageNameResult != null)
                    {
                        // Only the first matching image row is used. Column 3 is pic_path in the
                        // layout created by createEmptyTable.
                        string picRelativePath = imageNameResult[0][3].ToString();
                        updatePicUsedRecord(picRelativePath);
                    }

                    createString = string.Format("select * from HomeYingYuan_images where pic_name='{0}'", escapeSql(Result_zoneid[i][3].ToString()));
                    object[][] imageNameResult1 = clsDataConnect.getData(createString);
                    if (imageNameResult1 != null)
                    {
                        string picRelativePath = imageNameResult1[0][3].ToString();
                        updatePicUsedRecord(picRelativePath);
                    }

                    // Column 9 is the third picture-name column of the device row. A name with no
                    // match in HomeYingYuan_images adds nothing.
                    createString = string.Format("select * from HomeYingYuan_images where pic_name='{0}'", escapeSql(Result_zoneid[i][9].ToString()));
                    object[][] imageNameResult2 = clsDataConnect.getData(createString);
                    if (imageNameResult2 != null)
                    {
                        string picRelativePath = imageNameResult2[0][3].ToString();
                        updatePicUsedRecord(picRelativePath);
                    }
                }
            }

            //工程方案家庭影院总控表
            createString = string.Format("select * from HomeYingYuan_Button{0}", zoneid);
            // Button rows carry two picture names, in columns 2 and 3, which are resolved the same
            // way.
            object[][] Result_homeyingyuan = clsDataConnect.getData(createString);
            if (Result_homeyingyuan != null)
            {
                for (int i = 0; i < Result_homeyingyuan.Length; i++)
                {
                    createString = string.Format("select * from HomeYingYuan_images where pic_name='{0}'", escapeSql(Result_homeyingyuan[i][2].ToString()));
                    object[][] imageNameResult = clsDataConnect.getData(createString);
                    if (imageNameResult != null)
                    {
                        string picRelativePath = imageNameResult[0][3].ToString();
                        updatePicUsedRecord(picRelativePath);
                    }

                    createString = string.Format("select * from HomeYingYuan_images where pic_name='{0}'", escapeSql(Result_homeyingyuan[i][3].ToString()));
                    object[][] imageNameResult1 = clsDataConnect.getData(createString);
                    if (imageNameResult1 != null)
                    {
                        string picRelativePath = imageNameResult1[0][3].ToString();
                        updatePicUsedRecord(picRelativePath);
                    }
                }
            }
        }

        //工程方案电能背景图片
        private static void handlePowerPic(string zoneid)
        {
            //通过分区序号查找工程方案电能背景图片明细
            string createString = string.Format("select * from PowerButtonMess{0}", zoneid);
            // The per-zone table name is PowerButtonMess followed by the zone ID.
            object[][] arrResultPowerButtonMess = clsDataConnect.getData(createString);
            if (arrResultPowerButtonMess != null)
            {
                for (int i = 0; i < arrResultPowerButtonMess.Length; i++)
                {
                    //用PowerButtonMess.PicOff匹配背景图名称，获取图片路径,这里的Elec_images表是总表，不是每个阳台序号分区的分表Elec_imagesxx
                    createString = string.Format("select * from Elec_images where pic_name='{0}'", escapeSql(arrResultPowerButtonMess[i][2].ToString()));
                    // Column 2 of the button row is matched against pic_name in the single
                    // Elec_images table, not a per-zone one.
                    object[][] imageNameResult = clsDataConnect.getData(createString);
                    if (imageNameResult != null)
                    {
                        string picRelativePath = imageNameResult[0][3].ToString();
                        updatePicUsedRecord(picRelativePath);
                    }

                    //用PowerButtonMess.PicOn匹配背景图名称，获取图片路径,这里的Elec_images表是总表，不是每个阳台序号分区的分表Elec_imagesxx
                    createString = string.Format("select * from Elec_images where pic_name='{0}'", escapeSql(arrResultPowerButtonMess[i][3].ToString()));
                    // Column 3 is the second picture name of the same button, and it is resolved
                    // the same way.
                    object[][] imageNameResult1 = clsDataConnect.getData(createString);
                    if (imageNameResult1 != null)
                    {
                        string picRelativePath1 = imageNameResult1[0][3].ToString();
                        updatePicUsedRecord(picRelativePath1);
                    }
                }
            }
        }

        //工程方案电视墙背景图片
        private static void handleTVshowPic(string zoneid)
        {
            //通过分区序号查找工程方案电视墙背景图片明细
            string createString = string.Format("select * from tvshowName{0}",zoneid);
            // The per-zone table name is tvshowName followed by the zone ID, and column 4 of each
            // row holds the picture name.
            object[][] arrResultTvshowName = clsDataConnect.getData(createString);
            if (arrResultTvshowName != null)
            {
                for (int i = 0; i < arrResultTvshowName.Length; i++)
                {
                    //用TV_logo.pic_name匹配背景图名称，获取图片路径,这里的TV_logo表是总表，不是每个电视墙分区序号分区的分表TV_logoxx
                    createString = string.Format("select * from TV_logo where pic_name='{0}'", escapeSql(arrResultTvshowName[i][4].ToString()));
                    // Column 3 of the first match is the relative path passed to
                    // updatePicUsedRecord.
                    object[][] imageNameResult = clsDataConnect.getData(createString);
                    if (imageNameResult != null)
                    {
                        string picRelativePath = imageNameResult[0][3].ToString();
                        updatePicUsedRecord(picRelativePath);
                    }
                }
            }
        }

        //工程方案场景面板背景图片
        private static void handleScenePic(string zoneid)
        {
            //通过分区序号查找工程方案场景面板背景图片明细
            string createString = string.Format("select * from zonescene{0} order by OrderNum asc",zoneid);
            // Sorting by OrderNum only changes the order in which paths are first recorded, not
            // which paths end up in the list.
            object[][] arrResultSceneButton = clsDataConnect.getData(createString);
            if (arrResultSceneButton != null)
            {
                for (int i = 0; i < arrResultSceneButton.Length; i++)
                {
                    //用Scene_images.pic_name匹配背景图名称，获取图片路径,这里的Scene_images表是总表，不是每个场景面板分区序号分区的分表Scene_imagesxx
                    createString = string.Format("select * from Scene_images where pic_name='{0}'", escapeSql(arrResultSceneButton[i][3].ToString()));
                    // Column 3 of the scene row is the picture name. It is matched against the
                    // shared Scene_images table, and that table's column 3 is the path.
                    object[][] imageNameResult = clsDataConnect.getData(createString);
                    if (imageNameResult != null)
                    {
                        string picRelativePath = imageNameResult[0][3].ToString();
                        updatePicUsedRecord(picRelativePath);
                    }
                }
            }
        }

        //工程方案组合界面背景图片
        private static void handleZuHePic(string zoneid)
        {
            //通过分区序号查找工程方案组合界面名称
            string createString = string.Format("select * from zuhe{0}",zoneid);
            // Both zuhe and zuheSceneName, each followed by the zone ID, keep their picture name
            // in column 4, and both resolve against ZuHe_logo.
            object[][] arrResultZuHeName = clsDataConnect.getData(createString);
            if (arrResultZuHeName != null)
            {
                for (int i = 0; i < arrResultZuHeName.Length; i++)
                {
                    //用ZuHe_logo.pic_name匹配背景图名称，获取图片路径,这里的ZuHe_logo表是总表，不是每个组合面板分区序号分区的分表ZuHe_logoxx
                    createString = string.Format("select * from ZuHe_logo where pic_name='{0}'", escapeSql(arrResultZuHeName[i][4].ToString()));
                    object[][] imageNameResult = clsDataConnect.getData(createString);
                    if (imageNameResult != null)
                    {
                        string picRelativePath = imageNameResult[0][3].ToString();
                        updatePicUsedRecord(picRelativePath);
                    }
                }
            }

            //通过分区序号查找工程方案组合界面按钮名称表,这里的ZuHe_logo表是总表，不是每个组合面板分区序号分区的分表ZuHe_logoxx
            createString = string.Format("select * from zuheSceneName{0}",zoneid);
            // The second pass covers the button-name table for the same zone, so pictures from
            // either table are recorded.
            object[][] arrResultZuHeSceneButtonName = clsDataConnect.getData(createString);
            if (arrResultZuHeSceneButtonName != null)
            {
                for (int i = 0; i < arrResultZuHeSceneButtonName.Length; i++)
                {
                    //用ZuHe_logo.pic_name匹配背景图名称，获取图片路径
                    createString = string.Format("select * from ZuHe_logo where pic_name='{0}'", escapeSql(arrResultZuHeSceneButtonName[i][4].ToString()));
                    object[][] imageNameResult = clsDataConnect.getData(createString);
                    if (imageNameResult != null)
                    {
                        string picRelativePath = imageNameResult[0][3].ToString();
                        updatePicUsedRecord(picRelativePath);
                    }
                }
            }
        }

        //清空图片使用记录
        private static void emptyPicUseRecord()
        {
            // Drop and recreate empty the table. Its layout must match the one in
            // createEmptyTable, because both create the same table.
            string createString = string.Format("drop table PictureProjectUsedList");
            clsDataConnect.ExceSql(createString);
            createString = string.Format("create table PictureProjectUsedList(ID AutoIncrement not null primary key,picRelativePath string,userMark string)");
            clsDataConnect.ExceSql(createString);
        }

        /// <summary>
        /// 删除某背景音乐中的某个播放列表
        /// </summary>
        /// <param name="plsName"></param>
        /// <param name="music_btn_id"></param>
        /// <param name="zone_id"></param>
        public static void deleteBackMusicListWithName(string plsName, string music_btn_id, string zone_id)
        {
            // Removes the Z_Audio_List entry first and without conditions. zone_id is not part of
            // this filter, because that table has no zone column.
            string createString = string.Format("delete * from Z_Audio_List where ZAudioID={0} and ZAudioName='{1}'", music_btn_id, escapeSql(plsName));
            clsDataConnect.ExceSql(createString);
            // Collects the matching playlist rows so that their IDs are known before the parent
            // rows are deleted.
            string retstr1 = string.Format("select * from PlsListMusicList where plsName='{0}' and music_btn_id={1} and zone_id={2}", escapeSql(plsName), music_btn_id, zone_id);
            object[][] retArr = clsDataConnect.getData(retstr1);
            if (retArr != null)
            {
                for (int i = 0; i < retArr.Length; i++)
                {
                    // Column 0 is the playlist ID. Its song rows are removed first, because
                    // deleting the parent row first would lose the IDs needed to find them.
                    string retStr2 = string.Format("delete * from PlsMusicNameList where plsID={0}", retArr[i][0].ToString());
                    clsDataConnect.ExceSql(retStr2);
                }
                // The parent delete uses the same three filters as the select, so it removes
                // exactly the rows whose children were just deleted.
                string retStr4 = string.Format("delete * from PlsListMusicList where plsName='{0}' and music_btn_id={1} and zone_id={2}", escapeSql(plsName), music_btn_id, zone_id);
                clsDataConnect.ExceSql(retStr4);
            }
        }

        /// <summary>
        /// 删除某背景音乐按钮中所有播放列表
        /// </summary>
        /// <param name="musicbtnid"></param>
        /// <param name="zoneid"></param>
        public static void deleteOneButtonBackMusicListWithbtnidandzoneid(string musicbtnid, string zoneid)
        {
            // Same child-first order as deleteBackMusicListWithName, but for every playlist of one
            // button in one zone, and without touching Z_Audio_List.
            string retstr1 = string.Format("select * from PlsListMusicList where music_btn_id={0} and zone_id={1}", musicbtnid, zoneid);
            object[][] retArr = clsDataConnect.getData(retstr1);
            if (retArr != null)
            {
                for (int i = 0; i < retArr.Length; i++)
                {
                    string retStr2 = string.Format("delete * from PlsMusicNameList where plsID={0}", retArr[i][0].ToString());
                    clsDataConnect.ExceSql(retStr2);
                }
                string retStr4 = string.Format("delete * from PlsListMusicList where music_btn_id={0} and zone_id={1}", musicbtnid, zoneid);
                clsDataConnect.ExceSql(retStr4);
            }
        }

        /// <summary>
        /// 删除某背景音乐序号分区中所有播放列表
        /// </summary>
        /// <param name="zoneid"></param>
        public static void deleteAllButtonBMCwithZoneid(string zoneid)
        {
            // Widest scope of the three delete helpers: every playlist of every button in the
            // zone, children first, then parents.
            string retstr1 = string.Format("select * from PlsListMusicList where zone_id={0}", zoneid);
            object[][] retArr = clsDataConnect.getData(retstr1);
            if (retArr != null)
            {
                for (int i = 0; i < retArr.Length; i++)
                {
                    string retStr2 = string.Format("delete * from PlsMusicNameList where plsID={0}", retArr[i][0].ToString());
                    clsDataConnect.ExceSql(retStr2);
                }
                string retStr4 = string.Format("delete * from PlsListMusicList where zone_id={0}", zoneid);
                clsDataConnect.ExceSql(retStr4);
            }
        }

        /// <summary>
        /// 获取背景音乐中该歌曲文件使用的播放列表并添加或修改播放列表
        /// 首先修改是否存在播放列表，如果存在播放列表就修改，如果不存在就添加新的播放列表记录
        /// </summary>
        /// <param name="plsFilePath">播放列表文件的绝对路径</param>
        /// <returns>返回true代表添加成功，这里与其他接口的返回不同，返回false会中断对话框</returns>
        public static bool addBackMusicListAndPlsMusicNameList(string plsFilePath, string music_btn_id, string zone_id)
        {
            // All file parsing and playlist storage happen in readPLSContextFromPLSFile. The
            // Z_Audio_List step below runs only after that reports success.
            bool retStatus = readPLSContextFromPLSFile(plsFilePath, music_btn_id, zone_id);
            if (retStatus == true)
            {
                // The playlist name is the file name without its extension. For example,
                // C:\lists\Party.pls gives Party.
                string musicListName = System.IO.Path.GetFileNameWithoutExtension(plsFilePath);
                //z_audio_list表中
                string getContextString = string.Format("select * from Z_Audio_List where ZAudioName='{0}' and ZAudioID={1}", escapeSql(musicListName), music_btn_id);
                // Adds the Z_Audio_List entry for this name and button only when none exists, so
                // importing the same file again does not duplicate it.
                object[][] selResultZ_Audio_List = clsDataConnect.getData(getContextString);
                if (selResultZ_Audio_List == null)
                {
                    string getContextString1 = string.Format("insert into Z_Audio_List(ZAudioName,ZAudioID) values('{0}',{1})", escapeSql(musicListName), music_btn_id); ;
                    clsDataConnect.ExceSql(getContextString1);
                }
                // true here follows the summary's rule for this method: a false return stops the
                // calling dialog.
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// 读取文件的内容到byte集
        /// </summary>
        /// <param name="strPath">文件路径</param>
        /// <returns>返回字节数组</returns>
        public static byte[] FileToByteBuf(string strPath)
        {
            // Returns null for a null path, an empty path or a path to a file that does not exist.
            if (strPath == null)
                return null;

            byte[] buffer = null;
            // The Exists check comes before opening, so OpenOrCreate never creates a file here.
            if (!strPath.Equals("") && System.IO.File.Exists(strPath))
            {
                System.IO.FileStream fs = new System.IO.FileStream(
                    strPath,
                    System.IO.FileMode.OpenOrCreate,
                    System.IO.FileAccess.Read);

                // The buffer is sized to the file length, so the whole file is read in one Read
                // call.
                buffer = new byte[fs.Length];
                fs.Read(buffer, 0, buffer.Length);

                //清空缓存区，关闭流
                fs.Flush();
                fs.Close();
            }
            return buffer;
        }
        //Unicode字节码转为字符串 
        private static string UnicodeToString(byte[] unicodeBytes)
        {
            // Takes a two-byte little-endian UTF-16 unit, as Encoding.Unicode expects, converts it
            // to the system default code page and decodes it back into characters. Characters that
            // code page lacks are replaced during the conversion.
            byte[] defaultBytes = System.Text.Encoding.Convert(System.Text.Encoding.Unicode, System.Text.Encoding.Default, unicodeBytes);
            char[] defaultChars = new char[System.Text.Encoding.Default.GetCharCount(defaultBytes, 0, defaultBytes.Length)];
            System.Text.Encoding.Default.GetChars(defaultBytes, 0, defaultBytes.Length, defaultChars, 0);
            return new string(defaultChars);
        }

        //读取PLS文件内容
        private static System.Collections.ArrayList plsMusicNameList = new System.Collections.ArrayList();
        /// <summary>
        /// Reads the whole file, parses it through getBytesToString and stores the result.
        /// getBytesToString fills the static plsMusicNameList, so that call must come before the
        /// loops below read the list.
        /// </summary>
        private static bool readPLSContextFromPLSFile(string txtFilePath, string music_btn_id, string zone_id)
        {
            byte[] buffer1 = null;
            // Unlike FileToByteBuf, this method does no existence check. With OpenOrCreate, a
            // missing path produces an empty file, which parses to no names and a false return.
            System.IO.FileStream fs = new System.IO.FileStream(txtFilePath, System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.Read);
            buffer1 = new byte[fs.Length];
            fs.Read(buffer1, 0, buffer1.Length);

            //清空缓存区，关闭流
            fs.Flush();
            fs.Close();

            // The name stored with the playlist comes from the file name, not from the file
            // contents.
            string musicListName = System.IO.Path.GetFileNameWithoutExtension(txtFilePath);
            // Returns the header count as a string. It is also formatted unquoted into the SQL
            // below as plsNumber.
            string plsNumber = getBytesToString(buffer1);
            // Stores nothing and returns false unless the file held at least one song record and
            // the header count is not "0".
            if (plsMusicNameList != null && plsMusicNameList.Count >= 1 && plsNumber != "0")
            {
                //保存播放列表到图控数据库
                string getContextString1 = string.Format("select * from PlsListMusicList where plsName='{0}' and plsNumber={1} and music_btn_id={2} and zone_id={3}", escapeSql(musicListName), plsNumber, music_btn_id, zone_id);
                // An existing row matching all four keys means a re-import: its songs are replaced
                // rather than a second playlist being added.
                object[][] selPlsName2 = clsDataConnect.getData(getContextString1);
                if (selPlsName2 != null)
                {
                    // Deletes the old song rows for the first matching playlist ID before the new
                    // names are inserted, so each import leaves exactly the file's list.
                    string deleteString1 = string.Format("delete * from PlsMusicNameList where plsID={0}", selPlsName2[0][0].ToString());
                    clsDataConnect.ExceSql(deleteString1);

                    foreach (string tempStr in plsMusicNameList)
                    {
                        string insertString = string.Format("insert into PlsMusicNameList(musicName,plsID) values('{0}',{1})", escapeSql(tempStr), selPlsName2[0][0].ToString());
                        clsDataConnect.ExceSql(insertString);
                    }
                    return true;
                }
                else
                {
                    // A new playlist needs its generated ID, so the row is inserted and then read
                    // back with the same four keys.
                    string insertString = string.Format("insert into PlsListMusicList(plsName,plsNumber,music_btn_id,zone_id) values('{0}',{1},{2},{3})", escapeSql(musicListName), plsNumber, music_btn_id, zone_id);
                    clsDataConnect.ExceSql(insertString);
                    // Reads back the inserted row to get its ID column for the song rows. If the
                    // read-back finds nothing, no songs are stored and the method returns false.
                    string selString = string.Format("select * from PlsListMusicList where plsName='{0}' and plsNumber={1} and music_btn_id={2} and zone_id={3}", escapeSql(musicListName), plsNumber, music_btn_id, zone_id);
                    object[][] insertResult = clsDataConnect.getData(selString);
                    if (insertResult != null)
                    {
                        foreach (string tempStr in plsMusicNameList)
                        {
                            string insertString1 = string.Format("insert into PlsMusicNameList(musicName,plsID) values('{0}',{1})", escapeSql(tempStr), insertResult[0][0].ToString());
                            clsDataConnect.ExceSql(insertString1);

                        }
                        return true;
                    }
                }
            }
            // Reached when the file gives no names, the count is "0" or the new row cannot be read
            // back.
            return false;
        }

        //读取PLS播放列表字节内容
        private static string getBytesToString(byte[] plsBytes)
        {
            // Clears the shared list first, so the list holds only this file's names.
            plsMusicNameList.Clear();
            string playNum = "0";

            // The file is read as 128-byte records, and a trailing partial record is ignored. For
            // example, 300 bytes gives records 0 and 1, and a file shorter than 128 bytes leaves
            // the count at "0" and the list empty.
            for (int i = 0; i < (plsBytes.Length / 128); i++)
            {
                if (i == 0)
                {
                    // Record 0 is a header: bytes 9 and 10 form a big-endian count. For example, 1
                    // and 2 give 1*256+2 = 258.
                    playNum = ((plsBytes[9] * 256) + plsBytes[10]).ToString();
                    continue;
                }

                string str = "";
                for (int j = 0; j < 120; j++)
                {
                    // Only odd j from 1 to 119 is used, so each step takes a byte pair. The record
                    // offsets run from 2 and 3 up to 120 and 121, which gives at most 60 two-byte
                    // characters per name.
                    if (j != 0 && (j + 1) % 2 == 0)
                    {
                        byte[] temp1 = new byte[2];
                        // For j = 1 the pair is bytes i*128+2 and i*128+3. The first byte is the
                        // low byte, as UnicodeToString expects.
                        temp1[0] = plsBytes[i * 128 + 2 + j - 1];
                        temp1[1] = plsBytes[i * 128 + 2 + j];
                        // A zero pair ends the name early, so padding after the name is not
                        // decoded.
                        if (temp1[0] == 0 && temp1[1] == 0)
                        {
                            break;
                        }
                        else
                        {
                            // Characters are decoded one pair at a time and appended, building the
                            // name in record order.
                            str = str + UnicodeToString(temp1);
                        }
                    }
                }
                // Every record after the header adds one entry, even an empty string when the
                // record starts with a zero pair.
                plsMusicNameList.Add(str);
            }
            return playNum;
        }

        //判断程序是否首次运行
        public static bool isFirstRun = false;
        public static bool isSoftVersionChange = false;  //当前软件版本是否已变更
        /// <summary>
        /// Both flags are recomputed from the stored keys on every call. When a value differs, the
        /// stored key is updated, so the next run with the same machine and version reports false.
        /// </summary>
        public static void judgeStartProgramFirstTime()
        {
            // Caches the scrambled identity in cpuidmacaddress, so other code can read it without
            // another WMI query.
            ControlTableObject.cpuidmacaddress = getCPUID_MACaddress();
            String macPhone = ControlTableObject.cpuidmacaddress;
            // 最新 CPU Id + MAC  与临时存储CPU Id + MAC 值
            ControlTableObject.SetAppConfig("CPMCStringTemp", macPhone);
            // 最新 软件版本 与临时存储软件版本 
            ControlTableObject.SetAppConfig("SoftVersionTemp", ControlAccessData.softVersionNumber);


            //配置文件中的CPU+MAC
            String SecStringCPU_MAC = ControlTableObject.getAppConfig("CPMCString", null);
            //配置文件中的 软件版本 
            String SecStringSoftVersion = ControlTableObject.getAppConfig("SoftVersion", null);

            // getAppConfig with a null default creates a missing key with an empty value. A
            // missing key therefore differs from any non-empty identity and counts as a first run.
            if (SecStringCPU_MAC != macPhone)
            {
                isFirstRun = true;
                ControlTableObject.SetAppConfig("CPMCString", macPhone);
            }
            else
            {
                isFirstRun = false;
            }


            // 版本号 比较
            if (SecStringSoftVersion != ControlAccessData.softVersionNumber)
            {
                // Stores the new version right away, so the change is reported once per version.
                isSoftVersionChange = true;
                ControlTableObject.SetAppConfig("SoftVersion", ControlAccessData.softVersionNumber);
            }
            else
            {
                isSoftVersionChange = false;
            }
        }

        //当前机器的CPU编号与网卡MAC号处理后的标识
        public static String cpuidmacaddress="";
        /// <summary>
        /// 获取appconfig节点值
        /// </summary>
        /// <param name="key">节点key</param>
        /// <param name="defaultValue">默认值</param>
        /// <returns>节点值</returns>
        public static string getAppConfig(string key,string defaultValue)
        {
            string result=string.Empty;
            bool keyExists=false;
            // A null default becomes an empty string, and that empty value is written when the key
            // is created.
            if(defaultValue==null || defaultValue=="")
                defaultValue =string.Empty;
            
            try
            {
                //读取appconfig节点值
                foreach (string tem in ConfigurationManager.AppSettings.AllKeys)
                {
                    // The loop compares with Equals, so key matching is case-sensitive.
                    if (tem.Equals(key))
                    {
                        keyExists = true;
                        // Reads through ConfigurationManager.AppSettings, which SetAppConfig
                        // refreshes after each save, so values written in this process are seen
                        // here.
                        result=ConfigurationManager.AppSettings[key];
                    }
                }
                //如果节点没有此key则新增此key
                if (!keyExists)
                {
                    // Writes the missing key to the executable's config file with the default
                    // value and returns that default.
                    System.Configuration.Configuration cfa = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                    cfa.AppSettings.Settings.Add(key, defaultValue);
                    cfa.Save(System.Configuration.ConfigurationSaveMode.Modified);
                    // Refreshing appSettings makes the next ConfigurationManager.AppSettings read
                    // load the file just saved.
                    ConfigurationManager.RefreshSection("appSettings");
                    result = defaultValue;
                }
            }
            catch (System.Exception ex)
            {
                // Errors are shown in a message box instead of being thrown. The caller then gets
                // the value collected so far, usually empty.
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
            return result;
        }

        /// <summary>
        ///  为appconfig节点赋值
        /// </summary>
        /// <param name="key">节点key</param>
        /// <param name="value">节点值</param>
        /// <returns>true/false</returns>
        public static bool SetAppConfig(string key,string value)
        {
            try
            {
                // Works on the executable's config file directly, whether or not
                // ConfigurationManager.AppSettings already holds the key.
                System.Configuration.Configuration cfa = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                bool keyExists = false;
                //查看键是否存在
                foreach (string tem in cfa.AppSettings.Settings.AllKeys)
                {
                    // The loop only decides between adding and updating, because adding a key that
                    // already exists would give two values under one key.
                    if (tem.Equals(key)) keyExists = true;
                }
                if (!keyExists)
                {
                    //添加一行
                    cfa.AppSettings.Settings.Add(key, value);
                }
                else
                {
                    //更改设置
                    cfa.AppSettings.Settings[key].Value = value;
                }
                // Saving with Modified writes only the changed settings back to the file.
                cfa.Save(System.Configuration.ConfigurationSaveMode.Modified);
                // Without this refresh, getAppConfig would keep returning the value cached before
                // the save.
                ConfigurationManager.RefreshSection("appSettings");
                return true;
            }
            catch
            {
                return false;
            }
        }

        //当前计算机的CPU版本和网卡MAC号
        public static string getCPUID_MACaddress()
        {
            // Both parts start empty, so a failed WMI query leaves that part out of the identity
            // string.
            string cpuinfo="";
            string macinfo="";
            try
            {
                // Queries the WMI processor class through System.Management. When there are
                // several instances, the last one's ID is kept.
                ManagementClass mc = new ManagementClass("win32_processor");
                ManagementObjectCollection moc = mc.GetInstances();
                foreach (ManagementObject mo in moc)
                {
                    // Each ManagementObject is disposed after its value is read.
                    cpuinfo = mo["processorid"].ToString();
                    mo.Dispose();
                }

                ManagementClass mc1 = new ManagementClass("Win32_NetworkAdapterConfiguration");
                ManagementObjectCollection moc1 = mc1.GetInstances();
                foreach (ManagementObject mo1 in moc1)
                {
                    // Only adapters with IP enabled count, and the last one listed wins. For
                    // example, with two active adapters the second MAC is used.
                    if ((bool)mo1["IPEnabled"] == true) 
                        macinfo=mo1["MacAddress"].ToString();
                    mo1.Dispose();
                }
            }
            catch
            {
            }
            // Processor ID and MAC are joined and then scrambled. If both parts are empty, JiaMi
            // returns null.
            return JiaMi(cpuinfo + macinfo);
        }

        /// <summary>
        /// 简单加密算法处理，除末字符外ascii码加3，末字符移到首位
        /// </summary>
        /// <param name="str1">原始字符串</param>
        /// <returns>str</returns>
        public static string JiaMi(string str1)
        {
            // Empty or null input returns null rather than an empty string.
            if (str1 == "" || str1 == null) return null;
            char endChar=' ';
            endChar = str1[str1.Length - 1];

            string str = str1;

            char[] ch = str1.ToCharArray();
            char[] ch1 = str1.ToCharArray();
            int i = 0;


            // Adds 3 to every character except the last. For example, "abc" gives d, e and an
            // unchanged c.
            for (i = 0; i < ch.Length - 1; i++)
            {
                ch[i] = (char)(ch[i] + 3);
            }


            // The untouched last character moves to the front. "abc" ends as c followed by d and
            // e, which is "cde", and a single character comes back unchanged.
            ch1[0] = endChar;

            // Shifts the changed characters one place right, behind the moved last character.
            for (i = 1; i < ch.Length; i++)
            {
                ch1[i] = ch[i - 1];
            }

            str = new string(ch1);
            return str;
        }



        //上传过程中是否发生异常
        public static bool upLoadExceptionHappen = false;

        /// <summary>
        /// 获取每个通用方案中需要上传文件的个数 文件个数，为进度条显示做准备
        /// </summary>
        /// <returns></returns>
        public static int getUploadFilesCount()
        {
            // The total is the number of rows in PictureProjectUsedList plus the number of .txt
            // files under the Zone folder.
            int fileCount = 0;
            //工程图片文件数量
            countTxtFile = 0;
            // Counts whatever rows the usage table holds, so handleProjectPictureUsedRecord should
            // run first for the count to reflect the current project.
            string createString = string.Format("select * from PictureProjectUsedList");
            object[][] retArr = clsDataConnect.getData(createString);
            if (retArr != null)
                fileCount += retArr.Length;
            

            //场景设置文件数量
            string zonefolder = Application.StartupPath + "\\Zone";
            // countTxtFile is reset above because this recursive helper only adds to the static
            // counter. A missing Zone folder makes Directory.GetFileSystemEntries throw, and that
            // exception reaches the caller.
            countTxtFilesInFolder(zonefolder);
            fileCount += countTxtFile;
            return fileCount;
        }
        /// <summary>
        /// Running total for countTxtFilesInFolder. Callers reset it before each count.
        /// </summary>
        private static int countTxtFile = 0;
        private static void countTxtFilesInFolder(string folderpath)
        {
            // Returns files and subfolders together. Subfolders are walked recursively, so .txt
            // files at any depth are counted.
            String[] entries = Directory.GetFileSystemEntries(folderpath);
            foreach (string item in entries)
            {
                if (Directory.Exists(item))
                {
                    countTxtFilesInFolder(item);
                }
                else
                {
                    // Lower-casing the extension makes ".TXT" count as well.
                    if (Path.GetExtension(item).ToLower() == ".txt")
                    {
                        countTxtFile++;
                    }
                }
            }
        }

        //测试URL地址是否正确
        public static bool UrlIsExist(string url)
        {
            // Sets the process-wide connection limit used by HTTP requests, not only by this
            // probe.
            System.Net.ServicePointManager.DefaultConnectionLimit = 200;
            System.Uri httpURI = null;
            try
            {
                // A string that does not parse as a URI returns false before any request is made.
                httpURI = new System.Uri(url);
            }
            catch
            {
                return false;
            }
            bool tempexist = false;

            System.Net.HttpWebRequest httpWebRequest = System.Net.WebRequest.Create(
            httpURI) as System.Net.HttpWebRequest;
            // A HEAD request asks only for the status, and the timeout limits each probe to 10
            // seconds.
            httpWebRequest.Method = "HEAD";
            httpWebRequest.Timeout = 10000;
            try
            {
                System.Net.HttpWebResponse httpWebResponse =
                httpWebRequest.GetResponse() as System.Net.HttpWebResponse; ;
                // Only status 200 counts as true on this path. Any other status that does not
                // throw leaves the result false.
                if (httpWebResponse.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    tempexist = true;
                }
                httpWebResponse.Close();
            }
            catch (System.Net.WebException e)
            {
                try
                {
                    // An error response counts as existing unless it is 404. For example, a 403 or
                    // 500 reply gives true.
                    tempexist = (!((e.Response as System.Net.HttpWebResponse).StatusCode ==
                    System.Net.HttpStatusCode.NotFound));
                }
                catch
                {
                    // With no HTTP response, as on a timeout or a name lookup failure, e.Response
                    // is null and the cast throws. The result then depends on the exception's
                    // Status, which is not Success in those cases.
                    tempexist = (e.Status == System.Net.WebExceptionStatus.Success);
                }
                // Closes the error response when there is one, so its connection is released.
                if (e.Response != null) e.Response.Close();
            }
            finally
            {
                httpWebRequest = null;
                // Forces a garbage collection after every probe, whatever the outcome.
                System.GC.Collect();
            }
            return tempexist;
        }
    }
}
