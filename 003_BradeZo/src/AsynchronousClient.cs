using WelnoRel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net.Sockets;
using System.Threading;
using System.Net;

namespace BradeZo
{
    // State object for reading client data asynchronously
    public class StateObject
    {
        // Client socket.
        public Socket workSocket = null;
        // Size of receive buffer.
        public const int BufferSize = 1024;
        // Receive buffer.
        public byte[] buffer = new byte[BufferSize];
        // Received data string.
        public StringBuilder sb = new StringBuilder();
    }
    public enum enumIOPORT
    {
        LOGON = 2005,
        SCHEDULE =3005,
        MOTION=4005,
        HF25=5005,
        GEN2=6005
    };
    public delegate void __DelegateShutdownUnexpected();
    public delegate void __DelegateValidLogon();
    public delegate void __DelegateCancelLogon();
    public delegate void __DelegateCancelDelete();
    public delegate void __DelegateUpdateUserSuccess();
    public delegate void __DelegateCancelAddUser();
    public delegate void __DelegateRetrieveSchedule();
    public delegate void __DelegateCancelSchedule();
    public class AsynchronousClient
    {
            // The port number for the remote device.
            private static int m_ioPort=(int)enumIOPORT.LOGON;

            // ManualResetEvent instances signal completion.
            // The ManualResetEvent class represents a thread synchronization event that, when signaled, 
            // must be reset manually. 
            private static Socket skClient = null;
            private static IPHostEntry ipHostInfo = null;
            private static IPAddress ipAddress = null;
            private static IPEndPoint remoteEP = null;
            private static StateObject objclient = null;
            private static string sShutdownMessage = String.Empty;
            private static bool bServerBusy = false;
            // Set while the receive chain that Receive starts runs: ReceiveCallback posts the chain's
            // next receive itself, so the helpers post none of their own meanwhile.
            private static bool bReceivePending = false;
            private static ManualResetEvent evConnection = new ManualResetEvent(false);
            private static ManualResetEvent evSend = new ManualResetEvent(false);
            private static ManualResetEvent evReceive = new ManualResetEvent(false);
            private static ManualResetEvent evValid = new ManualResetEvent(false);

            // The response from the remote device.
            private static String sResponse = String.Empty;
            public static bool m_bShutDown = false;
            public static bool bReturn = false;
            public static bool bRetrieveSchedule = false;

            private static AccessPrivilegeEncoder AccPriEnc;
            private static ScheduleEncoder SchedEnc;
            public static UserInfo userInfo;
            public static Schedule Sched;

            /// <summary>
            /// The constructor ignores ioPort; the port is set only through SetIOPort, and all
            /// state is static and shared.
            /// </summary>
            public AsynchronousClient(int ioPort)
            {
           
            }

            public static void SetIOPort(int ioPort)
            {
                m_ioPort=ioPort;
            }
            
            public static void StartClient()
            {
                bool bFirstTime =false;
                try
                {
                    //Retrive the server information.
                    ipHostInfo = Dns.GetHostEntry(Dns.GetHostName());
                    
                    //resolve the address: the first IPv4 one, as the socket below is an IPv4 socket
                    ipAddress = Array.Find(ipHostInfo.AddressList, a => a.AddressFamily == AddressFamily.InterNetwork);
                    
                    //create the remote end point using address and port number
                    remoteEP = new IPEndPoint(ipAddress, m_ioPort);
                    
                    //create a socket stream using socket ip protocol
                    skClient = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);

                    //connect to the server via socket stream asynchronously
                    skClient.BeginConnect(remoteEP, new AsyncCallback(ConnectCallback), skClient);
                    
                    //wait to signal connection according to the connection callback
                    evConnection.WaitOne();

                    objclient=new StateObject();
                    objclient.workSocket=skClient;

                    Create_And_Initialize_UserInfo(objclient);

                    Create_And_Initialize_Schedule(objclient);
                 
                  
                    // Every pass ends in ShutDown_Client, which sets m_bShutDown and closes the
                    // events and socket, so the body runs at most once per StartClient call. The
                    // READY send, the port-specific wait, and the receive all happen in that
                    // single pass.
                    while(true!=m_bShutDown)
                    {
                        // On the first pass only READY is sent, so the LOGON and SCHEDULE branches
                        // below, which wait on evValid, are never reached in that pass.
                        if(false==bFirstTime)
                        {
                            bFirstTime=true;
                            Send(objclient, "<[READY]>");
                            // bServerBusy is set only after Send returns, so a helper that polls
                            // it from another thread can run in the short gap before the flag
                            // becomes true.
                            bServerBusy=true;
                            evSend.WaitOne();
                            
                        }    
                        else if(m_ioPort==(int)enumIOPORT.LOGON)
                        {
                            // Reset then WaitOne blocks this thread until a UI action
                            // (SetValidLogon, UserCancelLogon and the other user helpers) sets
                            // evValid.
                            evValid.Reset(); 
                            evValid.WaitOne();
                        }
                        else if(m_ioPort==(int)enumIOPORT.SCHEDULE)
                        {
                            evValid.Reset(); 
                            evValid.WaitOne();
                        }
                        else if(m_ioPort==(int)enumIOPORT.MOTION)
                        {
                            Send(objclient, "<[READY]>");   
                            evSend.WaitOne();
                        }
                        else if(m_ioPort==(int)enumIOPORT.HF25)
                        {
                            Send(objclient, "<[READY]>");   
                            evSend.WaitOne();
                        }
                        else if(m_ioPort==(int)enumIOPORT.GEN2)
                        {
                            Send(objclient, "<[READY]>");   
                            evSend.WaitOne();
                        }
                        else
                        {
                             // Ports not listed in enumIOPORT fall through to asking the server to
                             // shut down.
                             Send(objclient,"<[SHUTDOWN]>");
                             evSend.WaitOne();
                        }
                        //wait for response from server then signal receive
                        Receive(skClient);
                        evReceive.WaitOne();
                    
                    //shutdown client
                        ShutDown_Client(objclient);
                    }
                }
                catch (Exception ex)
                {
                   System.Windows.Forms.MessageBox.Show(ex.Message);
                }
                // evConnection is closed only here, so StartClient cannot be called a second time
                // in the same process.
                evConnection.Close();
            }
            
            private static void ConnectCallback(IAsyncResult ar)
            {
                try
                {
                    
                    // Retrieve the socket from the state object.
                    Socket client = (Socket)ar.AsyncState;

                    // Complete the connection.
                    client.EndConnect(ar);

                    Console.WriteLine("Socket connected to {0}",
                        client.RemoteEndPoint.ToString());

                    // Signal that the connection has been made.
                    evConnection.Set();
                }
                catch (Exception e)
                {
                    Console.WriteLine(e.ToString());
                    // StartClient is released too; its first send on the unconnected socket fails
                    // and shows the error.
                    evConnection.Set();
                }
            }

            private static void Receive(Socket client)
            {
                try
                {
                    // Create the state object.
                    StateObject state = new StateObject();
                    state.workSocket = client;
                    bReceivePending = true;

                    // Begin receiving the data from the remote device.
                    client.BeginReceive(state.buffer, 0, StateObject.BufferSize, 0,
                        new AsyncCallback(ReceiveCallback), state);
                }
                catch (Exception e)
                {
                    Console.WriteLine(e.ToString());
                }
            }

            private static void ReceiveCallback(IAsyncResult ar)
            {
                
                try
                {
                    
                    // Retrieve the state object and the client socket 
                    // from the asynchronous state object.
                    StateObject state = (StateObject)ar.AsyncState;
                    Socket client = state.workSocket;

                    // Read data from the remote device.
                    int bytesRead = client.EndReceive(ar);

                    // A 20 ms pause after each read before the data is examined.
                    Thread.Sleep(20);
                    
                    if (bytesRead > 0)
                    {
                        // There might be more data, so store the data received so far.
                        state.sb.Append(Encoding.ASCII.GetString(state.buffer, 0, bytesRead));
                        
                        // sResponse holds everything appended to this state's builder; the builder
                        // is cleared after a READY reply, and a chunk with neither marker is kept, so
                        // a marker split across two reads is rejoined.
                        sResponse =state.sb.ToString();

                        // The server's reply arrives with "SHUT_DOWN" written with an underscore,
                        // while this client sends "SHUTDOWN" without one; both spellings are kept
                        // exactly as written. This marker is tested before READY, so a reply
                        // carrying both tokens shuts the client down.
                        if(sResponse.IndexOf("<[SHUT_DOWN]>")>-1)
                        {
                            bServerBusy=false;
                            bReceivePending=false;
                            // StartClient, waiting for this reply, shuts the client down.
                            evReceive.Set();
                            return;
                        }
                        else if(sResponse.IndexOf("<[READY]>")>-1)
                        {
                            bServerBusy=false;
                            
                            // When bRetrieveSchedule is set, a READY reply triggers sending the
                            // schedule record once; the chain goes on, with a new state, to read
                            // the server's reply to it.
                            if(true==bRetrieveSchedule)
                            {
                                bRetrieveSchedule=false;
                                RetrieveSchedule();
                                Receive(client);
                                return;
                            }
                            else
                            {
                                // This blocks the receive callback thread until a later callback,
                                // for a zero-byte read, the server's shut-down or a failed read, or
                                // ShutdownUnExpected, or ShutDown_Client, sets evReceive. Meanwhile
                                // the nested BeginReceive has to complete on another thread.
                                evReceive.Reset();
                                //recursive.....
                                state.workSocket.BeginReceive(state.buffer, 0, StateObject.BufferSize, 0, new AsyncCallback(ReceiveCallback), state);
                                evReceive.WaitOne();
                            }
                        }
                        else
                        {
                            // No marker yet: the text is kept and the next read appended to it.
                            state.workSocket.BeginReceive(state.buffer, 0, StateObject.BufferSize, 0, new AsyncCallback(ReceiveCallback), state);
                            return;
                        }
                        state.sb.Remove(0,state.sb.Length);
                        // Array.Initialize does nothing for a byte array, so the old bytes stay;
                        // only the first bytesRead bytes of each read are decoded, so they are
                        // never read twice.
                        state.buffer.Initialize();

                    }
                    else
                    {
                        // All the data has arrived; signal that all bytes have been received.
                        bReceivePending=false;
                        evReceive.Set();
                    }
                    
                    
                }
                catch (Exception e)
                {
                    // StartClient, waiting for the reply, is released to shut the client down.
                    bReceivePending=false;
                    if(!m_bShutDown)
                        evReceive.Set();
                    System.Windows.Forms.MessageBox.Show(e.Message);
                }
            }

            private static void Send(Socket client, String data)
            {
                // Convert the string data to byte data using ASCII encording
                byte[] byteData = Encoding.ASCII.GetBytes(data);

                // Begin sending the data to the remote device.
                client.BeginSend(byteData, 0, byteData.Length, 0, new AsyncCallback(SendCallback), client);

            }
            
            private static void Send(object objClient, String sdata)
            {
                // Convert the string data to byte data using ASCII encording
                StateObject objState=(StateObject)objClient;
                byte[] byteData = Encoding.ASCII.GetBytes(sdata);

                // Begin sending the data to the remote device.
                objState.workSocket.BeginSend(byteData, 0, byteData.Length, 0, new AsyncCallback(SendCallback), objState);
                
            }

            private static void SendLogon(object objClient)
            {
                // Encode the user information to byte data
                StateObject objState=(StateObject)objClient;

                // AccPriEnc and userInfo are assigned in Create_And_Initialize_UserInfo, which
                // runs inside StartClient after the connection, so the logon helpers depend on
                // StartClient having reached that point.
                byte[] byteData = AccPriEnc.encode(userInfo);

                // Begin sending the data to the remote device.
                objState.workSocket.BeginSend(byteData, 0, byteData.Length, 0, new AsyncCallback(SendCallback), objState);
                
            }
            
            private static void SendSchedule(object objClient)
            {
                // Encode the schedule to byte data
                StateObject objState=(StateObject)objClient;

                byte[] byteData = SchedEnc.encode(Sched);

                // Begin sending the data to the remote device.
                objState.workSocket.BeginSend(byteData, 0, byteData.Length, 0, new AsyncCallback(SendCallback), objState);
                
            }

            private static void SendCallback(IAsyncResult ar)
            {
                try
                {
                    // Retrieve the socket from the state object.
                    StateObject objState=(StateObject)ar.AsyncState;
                    Socket client=objState.workSocket;

                    // Complete sending the data to the remote device.
                    client.EndSend(ar);

                    // Signal that all bytes have been sent.
                    evSend.Set();
                }
                catch (Exception e)
                {
                    // The sender waiting for this send is released too.
                    if(!m_bShutDown)
                        evSend.Set();
                    System.Windows.Forms.MessageBox.Show(e.Message);
                }
            }
            
            // Called when a shut down event occurs to properly inform the server
            public static void ShutdownUnExpected()
            {
                // The final message goes out first; evSend is reset so that the wait ends only
                // when this send has finished. Then setting evReceive and evValid releases any
                // thread blocked in StartClient or ReceiveCallback, and StartClient shuts the
                // client down. This throws if ShutDown_Client has already closed those events.
                evSend.Reset();
                Send(objclient,"<[SHUTDOWN_UNEXPECTED]>");
                evSend.WaitOne();
                evReceive.Set();
                evValid.Set();
            }
           
            public static void Create_And_Initialize_UserInfo(StateObject state)
            {
                    try
                    {
                        
                        AccPriEnc=new AccessPrivilegeEncoder();

                        userInfo=new UserInfo();
                        // The string "NULL" is used for fields that have no value yet; with
                        // AccessLevel 1 and every edit and schedule right false, this is the
                        // default user until a logon fills in real values.
                        userInfo.Message="NULL";
                        userInfo.UserName="Operator";
                        userInfo.UserId="NULL";
                        userInfo.UserPass="NULL";
                        userInfo.AccessLevel=1;
                        userInfo.EditUser=false;
                        userInfo.DeleteUser=false;
                        userInfo.ChangeUser=false;
                        userInfo.AddSched=false;
                        userInfo.EditSched=false;
                        userInfo.DeleteSched=false;
                    }
                    catch(Exception ex)
                    {
                        System.Windows.Forms.MessageBox.Show(ex.Message);
                        // Waits until no reply is pending before sending the error. objclient is
                        // null at this point only if these methods are called before StartClient
                        // assigns it.
                        while(bServerBusy)
                        {
                            Thread.Sleep(10);
                         }
                        Send(objclient, "<[CREATE_OBJECT_ERROR]>");
                        evSend.WaitOne();
                    }

            }

            public static void SetValidLogon()
            {
                // evValid is set before the busy wait so the StartClient thread blocked in the
                // LOGON or SCHEDULE branch can continue at the same time.
                evValid.Set();
                while(bServerBusy)
                {
                    Thread.Sleep(10);
                }
                SendLogon(objclient);
                evSend.WaitOne();
                // Marks a reply as pending; the READY or shutdown handling in ReceiveCallback
                // clears it, so the next helper waits in its busy loop until then.
                bServerBusy=true;
                
                // A receive of its own is posted only when the receive chain has none pending.
                if(!bReceivePending)
                    Receive(objclient.workSocket);

                
            }
            
            public static void UserCancelLogon()
            {
                evValid.Set();
                
                while(bServerBusy)
                {
                    Thread.Sleep(10);
                }
                Send(objclient, "<[CANCEL_LOGON]>");
                evSend.WaitOne();
                if(!bReceivePending)
                    Receive(objclient.workSocket);
            }
            
            public static void UserCancelDelete()
            {
                evValid.Set();
                while(bServerBusy)
                {
                    Thread.Sleep(10);
                }
                Send(objclient, "<[CANCEL_DELETE]>");
                evSend.WaitOne();
                if(!bReceivePending)
                    Receive(objclient.workSocket);

            }
            
            public static void UpdateUserSuccess()
            {
                evValid.Set();
                while(bServerBusy)
                {
                    Thread.Sleep(10);
                }
                Send(objclient, "<[UPDATE_SUCCESS]>");
                evSend.WaitOne();
                if(!bReceivePending)
                    Receive(objclient.workSocket);
            
            }
            public static void UserCancelAddUser()
            {
                evValid.Set();
                while(bServerBusy)
                {
                    Thread.Sleep(10);
                }
                // Cancelling an add sends the plain shutdown request, not a cancel-specific
                // message.
                Send(objclient, "<[SHUTDOWN]>");
                evSend.WaitOne();
                if(!bReceivePending)
                    Receive(objclient.workSocket);
            
            }
            
            public static void DeleteUser()
            {
                evValid.Set();
                while(bServerBusy)
                {
                    Thread.Sleep(10);
                }
                // Deleting a user sends the same shutdown request as cancelling an add.
                Send(objclient, "<[SHUTDOWN]>");
                evSend.WaitOne();
                if(!bReceivePending)
                    Receive(objclient.workSocket);
            
            }
            
            public static void EditUser()
            {
                evValid.Set();
                while(bServerBusy)
                {
                     Thread.Sleep(10);
                }
                // Editing and changing a user both resend the encoded user-privilege record, just
                // like a valid logon, but they leave bServerBusy unchanged.
                SendLogon(objclient);
                evSend.WaitOne();
                if(!bReceivePending)
                    Receive(objclient.workSocket);
            }
            
            public static void ChangeUser()
            {
                evValid.Set();
                while(bServerBusy)
                {
                    Thread.Sleep(10);
                }
                SendLogon(objclient);
                evSend.WaitOne();
                if(!bReceivePending)
                    Receive(objclient.workSocket);
            
            }
            
            //Closes the client's connection
            private static void ShutDown_Client(StateObject objState)
            {
                // The flag is set first, so the callbacks of a send or receive that the closing
                // ends leave the closed events alone; StartClient's loop reads it only after
                // ShutDown_Client returns, so the loop exits after one pass.
                m_bShutDown=true;
                // evReceive is set before it is closed so a thread waiting on it wakes up. After
                // these Close calls any later Set or WaitOne on these events throws
                // ObjectDisposedException.
                evReceive.Set();
                evSend.Close();
                evValid.Close();
                evReceive.Close();
                objState.workSocket.Shutdown(SocketShutdown.Both);
                objState.workSocket.Close();
            }

            public static void Create_And_Initialize_Schedule(StateObject state)
            {
                    try
                    {
                        
                        SchedEnc=new ScheduleEncoder();

                        Sched=new Schedule();
                        
                        
                    }
                    catch(Exception ex)
                    {
                        System.Windows.Forms.MessageBox.Show(ex.Message);
                        while(bServerBusy)
                        {
                            Thread.Sleep(10);
                         }
                        Send(objclient, "<[CREATE_OBJECT_ERROR]>");
                        evSend.WaitOne();
                    }

            }

            public static void RetrieveSchedule()
            {
                SendSchedule(objclient);
                evSend.WaitOne();
            }
            
            public static void UserCancelSchedule()
            {
                evValid.Set();
                
                while(bServerBusy)
                {
                    Thread.Sleep(10);
                }
                // Unlike the other cancel helpers, this one posts no receive afterwards and does
                // not mark the server busy.
                Send(objclient, "<[CANCEL_SCHEDULE]>");
                evSend.WaitOne();
            }       
        }
    }
