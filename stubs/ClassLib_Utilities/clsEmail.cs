// Stand-in for ClassLib_Utilities.clsEmail (outside library): the mail server the program sends its
// run notifications through (System.Net.Mail). The settings are kept in the program's INI file,
// section [Email Server]; TestConnection checks that the server's port answers.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Mail;
using System.Net.Sockets;
using AATI.Utility.Files;

namespace ClassLib_Utilities
{
    public class clsEmail
    {
        private const string Section = "Email Server";
        private static readonly clsEmail instance = new clsEmail();

        public static clsEmail Instance
        {
            get { return instance; }
        }

        public string Host { get; private set; } = string.Empty;
        public int Port { get; private set; } = 587;
        public string Sender { get; private set; } = string.Empty;
        public string User { get; private set; } = string.Empty;
        public string Password { get; private set; } = string.Empty;
        public bool SSL { get; private set; }

        private clsEmail()
        {
            readSettings();
        }

        public void readSettings()
        {
            CIniFile ini = new CIniFile();
            Host = ini.IniReadStr(Section, "Host", string.Empty);
            Port = ini.IniReadInt(Section, "Port", 587);
            Sender = ini.IniReadStr(Section, "Sender", string.Empty);
            User = ini.IniReadStr(Section, "User", string.Empty);
            Password = ini.IniReadStr(Section, "Password", string.Empty);
            SSL = ini.IniReadBool(Section, "SSL", false);
        }

        public void writeSettings()
        {
            CIniFile ini = new CIniFile();
            ini.IniWriteValue(Section, "Host", Host);
            ini.IniWriteValue(Section, "Port", Port.ToString());
            ini.IniWriteValue(Section, "Sender", Sender);
            ini.IniWriteValue(Section, "User", User);
            ini.IniWriteValue(Section, "Password", Password);
            ini.IniWriteValue(Section, "SSL", SSL.ToString());
        }

        public void setSettings(string host, int port, string sender, string user, string password, bool ssl)
        {
            Host = host ?? string.Empty;
            Port = port;
            Sender = sender ?? string.Empty;
            User = user ?? string.Empty;
            Password = password ?? string.Empty;
            SSL = ssl;
        }

        /// <summary>True when a TCP connection to host:port opens within 5 seconds.</summary>
        public bool TestConnection(string host, int port)
        {
            try
            {
                using (TcpClient client = new TcpClient())
                {
                    return client.ConnectAsync(host, port).Wait(5000) && client.Connected;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>Sends one message to all recipients; errors reach the caller.</summary>
        public void SendMsg(IEnumerable<string> recipients, string subject, string body)
        {
            using (MailMessage msg = new MailMessage())
            using (SmtpClient smtp = new SmtpClient(Host, Port))
            {
                msg.From = new MailAddress(Sender);
                foreach (string to in recipients) { msg.To.Add(to); }
                msg.Subject = subject;
                msg.Body = body;
                smtp.EnableSsl = SSL;
                if (User.Length > 0) { smtp.Credentials = new NetworkCredential(User, Password); }
                smtp.Send(msg);
            }
        }
    }
}
