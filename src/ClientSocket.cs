/*
 * Sends a UTF-8 string over TCP to port 123 of an IPv4 address given as text, then closes the
 * connection. Start only sends, while Start1 also collects everything the server returns until it
 * closes its side. Both store the socket in one shared field, so concurrent calls on one instance
 * would use the same field.
 */
using System.Net;
using System.Net.Sockets;

namespace EditLorlarix
{
    public class ClientSocket
    {
        private Socket clientSocket;

        /// <summary>
        /// 数据传输，不返回数据
        /// </summary>
        /// <param name="data"></param>
        /// <param name="ServerIP"></param>
        public void Start(string data,string ServerIP)//开启客户端连接服务器并进行相应操作
        {
            //设置服务IP，设置TCP端口123
            IPEndPoint serverEndPoint = new IPEndPoint(IPAddress.Parse(ServerIP), 123);
            //定义一个套接字用于通信
            clientSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            // IPAddress.Parse has already thrown FormatException for a bad address. From here, a
            // failed connect or send propagates after finally closes the socket.
            try
            {
                clientSocket.Connect(serverEndPoint);//连接到服务器

                byte[] Message = new byte[512];
                byte[] ReturnMessage = new byte[512];

                // The 512-byte buffer is replaced by the encoded bytes, so the whole string is
                // sent whatever its length.
                Message = System.Text.Encoding.UTF8.GetBytes(data); //将字符串写入本地用户信息缓存

                //向服务器发送信息
                clientSocket.Send(Message, Message.Length, SocketFlags.None);//向服务器发送缓存信息
            }
            finally
            {
                //关闭对象
                clientSocket.Close();//关闭客户端连接
            }
        }        

        public byte[] Start1(string data,string ServerIP)
        {
            //设置服务IP，设置TCP端口123
            IPEndPoint serverEndPoint = new IPEndPoint(IPAddress.Parse(ServerIP), 123);
            //定义一个套接字用于通信
            clientSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            System.IO.MemoryStream reply = new System.IO.MemoryStream();
            try
            {
                clientSocket.Connect(serverEndPoint);//连接到服务器

                byte[] Message = new byte[512];
                byte[] ReturnMessage = new byte[512];

                Message = System.Text.Encoding.UTF8.GetBytes(data); //将字符串写入本地用户信息缓存

                //向服务器发送信息
                clientSocket.Send(Message, Message.Length, SocketFlags.None);//向服务器发送缓存信息
                //服务器处理数据：读到服务器关闭连接为止，只取实际收到的字节
                int count;
                // Receive returns 0 once the server closes its side, which ends the loop. Each
                // read takes at most 512 bytes, so a 1300-byte reply could arrive as 512, 512 and
                // 276.
                while ((count = clientSocket.Receive(ReturnMessage, ReturnMessage.Length, SocketFlags.None)) > 0)//服务器向客户端发送缓存信息
                {
                    reply.Write(ReturnMessage, 0, count);
                }
            }
            finally
            {
                //关闭对象
                clientSocket.Close();//关闭客户端连接
            }

            // Empty when the server closes without replying.
            return reply.ToArray();
        }

    }
}
