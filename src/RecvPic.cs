/*
 * Takes each list as one TCP connection on the given port: the stream is read to its end as UTF-8
 * and written, in the system's default encoding, to AutoUpdateProject's movie or music file. Each
 * connection sets clsGloba.isConnectMediaServer. Two flags track which file of the current pair
 * has come in; once both have, they reset and clsGloba.isDoneMediaList is set. thread loops until
 * closeDisPose stops the listener, whose pending AcceptTcpClient then throws, and the catch ends
 * the thread.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace EditLorlarix
{
    /// <summary>
    /// 接收多媒体服务器发回的影片列表和音乐列表：服务器每个列表连接本机端口一次，
    /// 按列表中的#MovieFileMessage或#MusicFileMessage行存入MovieMessage.txt或MusicMessage.txt
    /// </summary>
    class RecvPic
    {
        private TcpListener listener;
        private bool movieListDone = false;
        private bool musicListDone = false;

        public RecvPic(int port)
        {
            listener = new TcpListener(IPAddress.Any, port);
        }

        //监听端口并接收列表，直到closeDisPose
        public void thread()
        {
            try
            {
                listener.Start();
                while (true)
                {
                    using (TcpClient client = listener.AcceptTcpClient())
                    {
                        clsGloba.isConnectMediaServer = true;
                        string list;
                        using (StreamReader sr = new StreamReader(client.GetStream(), Encoding.UTF8))
                        {
                            // ReadToEnd returns only when the sender closes its side, so a list
                            // ends with its connection.
                            list = sr.ReadToEnd();
                        }
                        // A list without titles goes to the file that has not come in yet.
                        bool isMusic = list.Contains("#MusicFileMessage*") || (!list.Contains("#MovieFileMessage*") && movieListDone);
                        Directory.CreateDirectory(AutoUpdateProject.movieDefaultSaveFolderPath);
                        File.WriteAllText(isMusic ? AutoUpdateProject.musicDefaultFilePath : AutoUpdateProject.movieDefaultFilePath, list, Encoding.Default);
                        // For example, a movie list then a music list sets both flags, which
                        // completes the pair.
                        movieListDone = movieListDone || !isMusic;
                        musicListDone = musicListDone || isMusic;
                        if (movieListDone && musicListDone)
                        {
                            movieListDone = false;
                            musicListDone = false;
                            clsGloba.isDoneMediaList = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                //closeDisPose关闭监听后结束线程
            }
        }

        //停止监听，释放端口
        public void closeDisPose()
        {
            listener.Stop();
        }
    }
}
