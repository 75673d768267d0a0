using System;
using System.Collections;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;

namespace Client_und_Server
{
    public partial class Chat_Form : Form
    {
        /// <summary>
        /// Defines the System.Net.Sockets.TcpListener class who listens for connections on a TCP port.
        /// </summary>
        TcpListener tcpListener = null;
       
        /// <summary>
        /// Semaphore for controlling receiving TCP messages.
        /// </summary>
        Boolean blnEnd = false;

        /// <summary>
        /// Object for serializing and deserializing all the class-based authentification data into/from an XML. 
        /// </summary>
        XMLtags clsXML;

        /// <summary>
        /// List of class-based authentification data.
        /// </summary>
        ArrayList listNick=new ArrayList();

        /// <summary>
        /// Authentification data of the remote tcp client. 
        /// </summary>
        String[] name_ip = new String[2];

        /// <summary>
        /// List of information about the remote tcp clients of the combobox.
        /// </summary>
        ArrayList listClients = new ArrayList();

        /// <summary>
        /// Delegate used to invoke a callback to receive TCP data.
        /// </summary>
        AsyncCallback asyncCallBackReceive;

     
        /// <summary>
        /// Object for storing client information (class-based data).
        /// </summary>
        public class ClientInfo
        {
            public System.Net.Sockets.TcpClient tcpClient;
            public static int intNumberConn = 0;
            public static int intNumberEntry = 0;
            public int intConnID;
            public string strRemoteNickname;
            public string strRemoteIP;
            public string strCSConn;
            public string strSummary;
            public System.Net.Sockets.NetworkStream networkStream;
            public System.IO.StreamWriter streamWriter;
            public byte[] receiveBuffer;
            public System.Text.Decoder decoder;
            public ClientInfo() { }
            public ClientInfo(System.Net.Sockets.TcpClient tcp_Client, string str_RemoteNickname, string str_CSConn)
            {
                
                tcpClient = tcp_Client;
                try
                {
                    networkStream = tcpClient.GetStream();
                    streamWriter = new System.IO.StreamWriter(networkStream, System.Text.Encoding.UTF8);
                    // AutoFlush sends every Write at once, without waiting for the buffer to fill.
                    streamWriter.AutoFlush = true;
                }
                catch (ObjectDisposedException ex1)
                {
                    MessageBox.Show(ex1.Message);
                }
                catch (InvalidOperationException ex2)
                {
                    MessageBox.Show(ex2.Message);
                }
                catch (ArgumentNullException ex3)
                {
                    MessageBox.Show(ex3.Message);
                }
                catch (ArgumentException ex4)
                {
                    MessageBox.Show(ex4.Message);
                }
                strCSConn = str_CSConn;
                strRemoteNickname = str_RemoteNickname;
                intNumberEntry++;
                // intNumberConn counts only clients connected at creation, while intNumberEntry
                // counts every entry.
                if(tcpClient.Connected)
                    intNumberConn++;
                // The ID equals this entry's position in listClients only because every caller
                // adds the new ClientInfo to the list straight after construction. intNumberEntry
                // is reset to 0 exactly when the list is replaced with an empty one.
                intConnID = intNumberEntry - 1;
                String strHelp = tcpClient.Client.RemoteEndPoint.ToString();
                // The remote endpoint text has the form host:port, or [host]:port for IPv6.
                // Everything before the last ':', without brackets, is kept as the address and
                // compared with txtRemoteIP and with the stored nickname list.
                strRemoteIP = strHelp.Substring(0, strHelp.LastIndexOf(":")).Trim('[', ']');
                // The summary must start with the connection ID followed by ':'. The send and
                // disconnect handlers parse the list box text up to the first ':' and use it as
                // the index into listClients.
                strSummary = intConnID.ToString() + ": " + strCSConn + ": " + tcpClient.Client.LocalEndPoint.ToString() +": "+ tcpClient.Client.RemoteEndPoint.ToString() +": "+ strRemoteNickname;
                receiveBuffer = new byte[1024];
                // The decoder keeps the bytes of a character that is split between two reads.
                decoder = System.Text.Encoding.UTF8.GetDecoder();
            }
        }


        //This delegate enables asynchronous calls for updating client list control
        private delegate void UpdateClientListCallback();

        //This delegate enables asynchronous calls for appending to received message control
        private delegate void UpdateRichEditControl(int intIndex, string SR, string receiveString);


        /// <summary>
        /// Constructor 
        /// </summary>
        public Chat_Form()
        {
            InitializeComponent();
            bttStartListening.Enabled = true;
            bttStopListening.Enabled = false;
            blnEnd = false;
            tcpListener = null;
            listNick = new ArrayList();  
            listClients = new ArrayList();
            clsXML = new XMLtags();
            name_ip = new String[2];
           }

        /// <summary>
        /// Handles the client main-window (form) load.
        /// Initialise the combobox content. 
        /// </summary>
        private void Chat_Form_Load(object sender, EventArgs e)
        {   //get the server IP-Adress
            GetServerIP();
            //read the Nickname an IPAdress from a XML
            Nick_IP_Read();
        }

        /// <summary>
        /// Start the TCP listener  
        /// </summary>
        private void bttStartListening_Click(object sender, EventArgs e)
        {
            if (null != tcpListener)
            {
                return;
            }
            else
            {
                
                    if (txtServerPort.Text == "" || combServerIP.Text == "")
                    {
                        MessageBox.Show("gültige Serverport-Nummer und Server IP-Adresse eingeben");
                    }
                    else
                    {
                        try
                        {
                            tcpListener = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Parse(combServerIP.Text), Convert.ToInt32(txtServerPort.Text));
                            // At most 4 pending connection requests are queued by the system.
                            tcpListener.Start(4);
                            // The first accept is armed here; OnClientConnect re-arms it for each
                            // later client.
                            tcpListener.BeginAcceptTcpClient(new System.AsyncCallback(OnClientConnect), null);
                            bttStartListening.Enabled = false;
                            bttStopListening.Enabled = true;
                            blnEnd = false;
                        }
                        catch (System.FormatException ex1)
                        {
                            MessageBox.Show(ex1.Message);
                        }
                        catch (System.ArgumentNullException ex2)
                        {
                            MessageBox.Show(ex2.Message);
                        }
                        catch (System.ArgumentOutOfRangeException ex3)
                        {
                            MessageBox.Show(ex3.Message);
                        }
                        catch (System.Net.Sockets.SocketException ex4)
                        {
                            MessageBox.Show(ex4.Message);
                        }
                        catch (System.ObjectDisposedException ex5)
                        {
                            MessageBox.Show(ex5.Message);
                        }
                        catch (System.InvalidOperationException ex6)
                        {
                            MessageBox.Show(ex6.Message);
                        }
                        catch (System.OverflowException ex7)
                        {
                            MessageBox.Show(ex7.Message);
                        }
                    }

            }
        }


        /// <summary>
        /// Stop the TCP listener and close all connections  
        /// </summary>
        private void bttStopListening_Click(object sender, EventArgs e)
        {
           if(null == tcpListener)
           {
               // With no listener, only the list and the counters are reset, so entries from
               // outgoing connections are dropped from the display.
               ClientInfo.intNumberConn = 0;
               ClientInfo.intNumberEntry = 0;
               listClients = null;
               listClients = new ArrayList();
               UpdateClientListControl();
               blnEnd = false;
           }
           else
           {
               // The flag is set before the sockets are closed, so the read callbacks completed by
               // the close return at once instead of reporting errors. It is cleared again once
               // the list has been reset; a read completing after that ends on its closed stream.
               blnEnd = true;
               try
               {
                   if (listClients != null && listClients.Count > 0)
                   {
                       foreach (ClientInfo cInfo in listClients)
                       {
                           if (cInfo.tcpClient.Connected)
                           {
                               // The writer is closed first, then the stream, then the client. The
                               // same order is used in the other close paths.
                               cInfo.streamWriter.Close();
                               cInfo.networkStream.Close();
                               cInfo.tcpClient.Close();
                           }
                       }
                   }
                   tcpListener.Stop();
                   tcpListener = null;
                   bttStartListening.Enabled = true;
                   bttStopListening.Enabled = false;
               }

               //Required by calls to the underlying network transport.
               catch (SocketException ex)
               {
                   MessageBox.Show(ex.Message);
               }
           
               // The counters and the list are reset together so the next connection gets ID 0 at
               // position 0.
               ClientInfo.intNumberConn = 0;
               ClientInfo.intNumberEntry = 0;
               listClients = null;
               listClients = new ArrayList();
               UpdateClientListControl();
               blnEnd = false;
            }


        }

        /// <summary>
        /// Accepting a TCP client connection request
        /// </summary>
        public void OnClientConnect(IAsyncResult asyn)
        {
         
            // Stopping the listener completes the pending accept. Returning here avoids calling
            // EndAcceptTcpClient on a listener that was already stopped and set to null.
            if (null == tcpListener || blnEnd)
            {
                return;
            }
            try
            {
                TcpClient tcp_Client = null;
                String strRemoteNick="";
                
                tcp_Client = tcpListener.EndAcceptTcpClient(asyn);
                //get the information about the client IP-Adress
                string str_RemoteIP = tcp_Client.Client.RemoteEndPoint.ToString();
                string strHelp = str_RemoteIP.Substring(0, str_RemoteIP.LastIndexOf(":")).Trim('[', ']');
                //Found the client name in the database
                strRemoteNick = Name_IP(strHelp);
                //Add the information of the tcp client in the listBox (IP-Adress, port...)
                //The Index of the ClientInfo is the one Add returns; a Connect on the UI thread
                //may add its own client before listClients.Count could be read
                int intIndex = listClients.Add(new ClientInfo(tcp_Client,strRemoteNick,"S"));
                UpdateClientListControl();

                if (null == asyncCallBackReceive)
                {
                    asyncCallBackReceive = new AsyncCallback(OnDataReceived);
                }
                ClientInfo cInfo = (ClientInfo)listClients[intIndex];

                AppendToRichEditControl(intIndex, "R", "Connect von remoten Chatpartner");                
                // The ClientInfo travels as the async state, so a read that completes after the
                // stop handler has replaced listClients still finds its own, closed stream.
                cInfo.networkStream.BeginRead(cInfo.receiveBuffer, 0, cInfo.receiveBuffer.Length, asyncCallBackReceive, cInfo);

                // Each accept handles one client, so the accept has to be re-armed here or no
                // further partner could connect.
                tcpListener.BeginAcceptTcpClient(new AsyncCallback(OnClientConnect), null);
            }
            //Required by calls to the underlying network transport.
            catch (SocketException ex)
            {
                MessageBox.Show(ex.Message);
            }
            catch (System.ArgumentNullException ex3)
            {
                MessageBox.Show(ex3.Message);
            }
            catch (System.ArgumentOutOfRangeException ex4)
            {
                MessageBox.Show(ex4.Message);
            }
            catch (System.IO.IOException ex5)
            {
                MessageBox.Show(ex5.Message);
            }
            catch (System.ObjectDisposedException ex6)
            {
                MessageBox.Show(ex6.Message);
            }

        }


        /// <summary>
        /// Start a asynchronous data-receive from the remote TCP client 
        /// </summary>
        public void OnDataReceived (IAsyncResult asyn)
        {
            //Asynchronous transmission is a form of digital data transmission in which data can be transferred intermittently rather than in a steady stream.
            if (blnEnd)   
            {
                return;
            }

            // Get the origin client of the transmitted data. The client-data  were given/submitted when the function "networkStream.BeginRead" 
            //were executed
            ClientInfo cInfo = (ClientInfo)asyn.AsyncState;
            int intIndex = cInfo.intConnID;
            try
            {
                int intRead = cInfo.networkStream.EndRead(asyn);

                // Handle case of connection was gracefully closed by the remote side.
                if (0 == intRead)
                {
                    cInfo.streamWriter.Close();
                    cInfo.networkStream.Close();
                    cInfo.tcpClient.Close();
                    AppendToRichEditControl(intIndex, "R", "Disconnected");
                    UpdateClientListControl();
                    return;
                }
                
                // The array is one longer than the byte count, so the string always ends in at
                // least one '\0'. A 3-byte read that decodes to a single char gives that char
                // followed by three '\0'.
                char[] chars = new char[intRead + 1];
                cInfo.decoder.GetChars(cInfo.receiveBuffer, 0, intRead, chars, 0);
                //Contains the data which received from the remote client
                string receivedString = new string(chars);
                if (receivedString != "\uFEFF\0\0\0" )
                {
                  AppendToRichEditControl(intIndex, "R", receivedString);
                }

                if (null == asyncCallBackReceive)
                {
                    asyncCallBackReceive = new AsyncCallback(OnDataReceived);
                }
                
                //Receive the data from the remote client
                cInfo.networkStream.BeginRead(cInfo.receiveBuffer, 0, cInfo.receiveBuffer.Length, asyncCallBackReceive, cInfo);
            }
            //Required by calls to the underlying network transport.

            catch (System.ArgumentNullException ex)
            {
                MessageBox.Show(ex.Message);
            }
            catch (System.ArgumentOutOfRangeException ex)
            {
                MessageBox.Show(ex.Message);
            }
            catch (System.IO.IOException)
            {
                // Any IOException on read is reported as a disconnect from the remote side, and
                // the read loop ends for this client. The stream and the client are closed; the
                // writer is not, as closing it could write to the broken connection.
                cInfo.networkStream.Close();
                cInfo.tcpClient.Close();
                AppendToRichEditControl(intIndex, "R", "Disconnect von remoter Seite aus");
                UpdateClientListControl();
            }
            catch(System.ObjectDisposedException)
            {
                // A closed stream ends the read loop silently; only the list box is refreshed.
                UpdateClientListControl();
            }
        }

        /// <summary>
        /// Connect to the remote chat-partner (open a TCP socket)
        /// </summary>
        private void bttConnect_Click(object sender, EventArgs e)
        {
          
            if (listClients != null)
            {
                foreach (ClientInfo cInfo in listClients)
                {
                    if (cInfo.strRemoteIP == txtRemoteIP.Text)
                    {
                        if (cInfo.tcpClient.Connected == true)
                        {
                            MessageBox.Show("zu dem ausgewählten Chatpartner besteht bereits eine Verbindung");
                            return;
                        }
                    }
                }
            }
          
            try
            {
                //open the connection to the remote chat partner      
                TcpClient tcpClient = new TcpClient(txtRemoteIP.Text, Convert.ToInt32(txtServerPort.Text));

                //Add the information of the tcp client in the listBox (IP-Adress, port...)
                //The Index of the ClientInfo is the one Add returns; an accepted client may be
                //added before listClients.Count could be read
                int intIndex = listClients.Add(new ClientInfo(tcpClient, Name_IP(txtRemoteIP.Text),"C"));
                UpdateClientListControl();
               
                if (null == asyncCallBackReceive)
                {
                    asyncCallBackReceive = new AsyncCallback(OnDataReceived);
                }
                ClientInfo cInfo = (ClientInfo)listClients[intIndex];
                cInfo.networkStream.BeginRead(cInfo.receiveBuffer, 0, cInfo.receiveBuffer.Length, asyncCallBackReceive, cInfo);
              
            }
            catch (System.Net.Sockets.SocketException ex1)
            {
                MessageBox.Show(ex1.Message);
            }
            catch (System.ArgumentNullException ex2)
            {
                MessageBox.Show(ex2.Message);
            }
            catch (System.ArgumentOutOfRangeException ex3)
            {
                MessageBox.Show(ex3.Message);
            }
            catch (System.FormatException ex4)
            {
                MessageBox.Show(ex4.Message);
            }
            catch (System.OverflowException ex5)
            {
                MessageBox.Show(ex5.Message);
            }
        }
        /// <summary>
        /// Occurs when the SelectedIndex property has changed.
        /// </summary>
        private void combRemoteName_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(combRemoteName.SelectedIndex < listNick.Count)
            {
                name_ip = (String[])listNick[combRemoteName.SelectedIndex];
                txtRemoteIP.Text = name_ip[1];
            }
            else
            {
                // Items[0] is always IPAddress.Any, so Items[1] is the first address of the local
                // host. This needs the host to report at least one address.
                txtRemoteIP.Text = combServerIP.Items[1].ToString();
            }
        }

        /// <summary>
        /// Get the server IP-Adress.
        /// </summary>
        private void GetServerIP()
        {
            // get the IP-Adress of the server
            IPHostEntry host;
            host = Dns.GetHostEntry(Dns.GetHostName());
            // Any IP Address that is available on the current machine.
            combServerIP.Items.Add(IPAddress.Any.ToString());
            foreach (IPAddress ip in host.AddressList)
            {
                combServerIP.Items.Add(ip.ToString());
            }
            // Index 0 selects the "any address" entry, so listening covers all local interfaces by
            // default.
            combServerIP.SelectedIndex = 0;
        }

        /// <summary>
        /// Read the client IP-Adress and the authetification information from the XML
        /// </summary>
        private void Nick_IP_Read()
        {
            //Open the XML which stored IP-Adress and organisation
            clsXML.xmlLoad();
            //Get the a list of the class-based authentification data
            listNick = clsXML.all_tagRead();
            //reset the text of the combo box
            combRemoteName.ResetText();
            //Get authentification information from the authentification list
            for (int i = 0; i < listNick.Count; i++)
            {
                //Item of the authentification list
                name_ip = (String[])listNick[i];
                //Stored the authentification information in the combobox
                combRemoteName.Items.Add(name_ip[0]);
            }
            // The empty last entry stands for no stored partner. Its index equals listNick.Count,
            // which sends combRemoteName_SelectedIndexChanged into its else branch.
            combRemoteName.Items.Add("");
            //List the last item of the combo box
            combRemoteName.SelectedIndex = listNick.Count;
            // Prefills the local machine's first address, matching the empty entry selected above.
            txtRemoteIP.Text = combServerIP.Items[1].ToString();  
        }

        /// <summary>
        /// Read the client organisation from the XML data base with the IP-Adress
        /// </summary>
        private String Name_IP(string IP)
        {
            int i = 0;
            string strNick = "";
            String[] s_help = new string[2];
            // The first entry whose address matches wins. An empty string is returned when the
            // address is not in the stored list.
            while (i < listNick.Count)
            {
                s_help = (String[])listNick[i];
                //Found the Name in the database
                if (IP == s_help[1])
                {
                    strNick = s_help[0];
                    break;
                }
                i++;
            }
            return strNick;
        }

        /// <summary>
        /// This method is called to append received data to the receive message window
        /// </summary>
        private void AppendToRichEditControl(int intIndex, String SR, String receiveString)
        {
           
            // If called from a different thread, we must use the Invoke method to marshal the call to the proper thread.
            if (this.InvokeRequired)
            {
                object[] paramArr = { intIndex, SR, receiveString };
                // BeginInvoke queues the update on the UI thread without blocking the socket
                // callback thread.
                this.richTextBoxReceivedMsg.BeginInvoke(new UpdateRichEditControl(OnUpdateRichEdit), paramArr);
            }
            else
            {
                this.OnUpdateRichEdit(intIndex, SR, receiveString);
            }
        }

        /// <summary>
        /// This method is called to append received data to the receive message window with a identication
        /// </summary>
        private void OnUpdateRichEdit(int intIndex, String SR, String receiveString)
        {
            String s_help;
            if (SR == "R")
            {
                s_help="[ < ";
            }
            else
            {
                s_help = "[ > ";
            }
            // A negative index marks a message sent to all partners, which has no single nickname.
            if (intIndex >= 0)
            {
                //Receive data from the remote client
                ClientInfo cInfo = (ClientInfo)listClients[intIndex];
                s_help = s_help + cInfo.strRemoteNickname + " ]  " + receiveString; 
            }
            else
            {
                //Send data to all remote clients
               s_help = s_help +"to all ]  "+ receiveString; 
            }
            //Append the received data to received message control
            richTextBoxReceivedMsg.AppendText(s_help);
            richTextBoxReceivedMsg.AppendText("\r\n");
            richTextBoxReceivedMsg.ScrollToCaret();
        }

        /// <summary>
        /// Clear the received message window
        /// </summary>
        private void bttClear_Click(object sender, EventArgs e)
        {
            richTextBoxReceivedMsg.Clear();
        }

        /// <summary>
        /// Update the remote client list at the bottom left of the user interface
        /// using the delegate to ensure thread safety
        /// </summary>
        private void UpdateClientListControl()
        {  
            // Check if called from a different thread, we must use the Invoke method to marshal the call to the proper thread.
            if (this.InvokeRequired)
            {
                // The same marshalling is used for the list box, because this method is also
                // called from socket callbacks.
                this.listBoxClientList.BeginInvoke(new UpdateClientListCallback(OnUpdateClientList), null);
            }
            else
            {
                this.OnUpdateClientList();
            }
        }


        /// <summary>
        /// This method is called to update remote client list
        /// </summary>
        private void OnUpdateClientList()
        {
             // Clear the contents of the client list box
             listBoxClientList.Items.Clear();
             // Read list of connected clients, and add client description to the client list box upate the client list
                for (int i = 0; i < listClients.Count; i++)
                {
                    ClientInfo cInfo = (ClientInfo)listClients[i];
                    // Closed connections stay in listClients and are only left out of the display.
                    // This keeps the IDs of the remaining entries equal to their positions.
                    if (cInfo.tcpClient.Connected == true)
                    {
                        listBoxClientList.Items.Add(cInfo.strSummary);
                    }
                }
        }

        /// <summary>
        /// Cancel the highlighting at the listbox
        /// </summary>
        private void bttUnselect_Click(object sender, EventArgs e)
        {
            if(listBoxClientList.SelectedIndex >= 0)
            {
                listBoxClientList.ClearSelected();
            }
        }

        /// <summary>
        /// Send data to the open remote-client socketecting
        /// </summary>
        private void bttSendMsg_Click(object sender, EventArgs e)
        {
            if (richTextBoxSendMsg.Text == "")
            {
                return;
            }
            else
            {
                // Longer messages are refused. The limit counts characters, not bytes.
                if (richTextBoxSendMsg.Text.Length > 1024)
                {
                    MessageBox.Show("Es dürfen max. 1024 Zeichen pro Nachricht übertragen werden");
                    richTextBoxSendMsg.Focus();
                }
                else
                {
                    try
                    {
                        ClientInfo cInfo;
                        //Transmit message to all remote clients
                        if (listBoxClientList.SelectedIndex < 0)
                        {
                            Boolean blnClientConnected = false;
                            for (int i = 0; i < listClients.Count; i++)
                            {
                                cInfo = (ClientInfo)listClients[i];
                                //If the remote client is connected, the server sends a message to the remote client
                                if (cInfo.tcpClient.Connected == true)
                                {
                                    cInfo.streamWriter.Write(richTextBoxSendMsg.Text);
                                    blnClientConnected = true;
                                }
                            }
                            // The sent message is echoed only if at least one connected partner
                            // received it.
                            if (blnClientConnected == true)
                            {
                                //Visualize the message which is sent to the remote client in the received message window
                                AppendToRichEditControl(-1, "S", richTextBoxSendMsg.Text);
                            }
                        }
                        else
                        {
                            //Transmit the message to a specific client
                            string strHelp = listBoxClientList.Text.Substring(0, listBoxClientList.Text.IndexOf(":"));
                            // The list box text starts with intConnID, which is used directly as
                            // the position in listClients. Entries are never removed from
                            // listClients, only hidden when disconnected, so the positions stay
                            // valid.
                            int intClientIndex = Convert.ToInt16(strHelp);
                            cInfo = (ClientInfo)listClients[intClientIndex];
                            if (cInfo.tcpClient.Connected == true)
                            {
                                cInfo.streamWriter.Write(richTextBoxSendMsg.Text);
                                //Visualize the message which is sent to the selected client in the received message window
                                AppendToRichEditControl(intClientIndex, "S", richTextBoxSendMsg.Text);
                            }
                        }
                        // Clear the richTextBoxSendMessage control
                        richTextBoxSendMsg.Clear();
                        // Reactivate the Input after sending the message
                        richTextBoxSendMsg.Focus();
                    }
                    catch (System.ObjectDisposedException ex5)
                    {
                        MessageBox.Show(ex5.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Handle the KeyUp event for the richTextBoxSendMsg control. Determine if the
        /// input is a carriage return. If so, remove it and call the bttSend_Click
        /// method to send the message.
        /// </summary>
        private void richTextBoxSendMsg_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // On KeyUp the Return key has already inserted its line break as the last
                // character. Length 1 means the box holds only that break, which is cleared
                // without sending.
                if (richTextBoxSendMsg.Text.Length > 1)
                {
                    // Remove the carriage return
                    richTextBoxSendMsg.Text = richTextBoxSendMsg.Text.Substring(0,richTextBoxSendMsg.Text.Length-1);
                    // Send the message
                    bttSendMsg_Click(null, null);
                }
                else
                {
                    // Clear the richTextBoxSendMessage control
                    richTextBoxSendMsg.Clear();
                    // Reactivate the Input after sending the message
                    richTextBoxSendMsg.Focus();
                }
            }
        }


        /// <summary>
        /// Terminate the TCP client-socket which is highlightet in the listBox
        /// </summary>
        private void bttDisconnect_Click(object sender, EventArgs e)
        {
            try
            {
                if (listBoxClientList.SelectedIndex >= 0)
                {
                    string strHelp = listBoxClientList.Text.Substring(0, listBoxClientList.Text.IndexOf(":"));
                    // The same ID-to-position rule as in the send handler applies here.
                    int intDisConnIndex = Convert.ToInt16(strHelp);

                    ClientInfo cInfo = (ClientInfo)listClients[intDisConnIndex];

                    if (cInfo.tcpClient.Connected == true)
                    {
                        cInfo.streamWriter.Close();
                        cInfo.networkStream.Close();
                        cInfo.tcpClient.Close();
                        UpdateClientListControl();
                    }
                }
            }
            catch (System.Exception)
            {
                MessageBox.Show("catch in bttDisconnect_Click");
            }
        }

        /// <summary>
        /// Close down the chatprogramm, terminate all open sockets and set the socket to  null
        /// </summary>
        private void bttClose_Click(object sender, EventArgs e)
        {
            // Close raises FormClosed, which calls the stop handler again. By then tcpListener is
            // null, so that second call only resets the list.
            bttStopListening_Click(null, null);
            Close();
        }

        /// <summary>
        /// (1) Executes after the form is closed, (2) terminate all open sockets and (3) set the socket to  null
        /// </summary>
        private void Chat_Form_FormClosed(object sender, FormClosedEventArgs e)
        {
            bttStopListening_Click(null, null);
        }

        /// <summary>
        /// Occurs when the settings of the item (remote tcp client socket) in the listbox is changed .
        /// </summary>
        private void listBoxClientList_SelectedIndexChanged(object sender, EventArgs e)
        {

        }


     
    }
}
