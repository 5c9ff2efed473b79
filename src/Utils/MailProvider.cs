/*
 * Sends email through SMTP using static server settings shared by the whole process. Send checks
 * the sender, recipients and server, builds a MailMessage whose body goes into an HTML alternate
 * view, adds the shared inline resources from LstLinkedResources, and sends with the User and
 * Password credentials. GenerateLinkedResources creates those inline resources, which callers add
 * to the list before calling Send. Failures come back through the pResult argument and a false
 * return rather than as exceptions.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Mail;
using System.Net.Mime;
using System.Text;

namespace ZalleVel.Utils
{
    public static class MailProvider
    {
        private static string _LastError;
        public static string LastError
        {
            get { return _LastError; }
            set { _LastError = value; }
        }

        public static string Server { get; set; } = "mail.notificaciones.example";
        public static string User { get; set; } = "notificacion@notificaciones.example";
        public static string Password { get; set; }
        public static bool IsBodyHTML { get; set; } = true;
        public static int SMTPPort { get; set; } = 587;
        public static bool UseSSL { get; set; } = true;
        /// <summary>
        /// Shared by every Send call: each resource here is added to the message's HTML view, so it
        /// stays in use for later messages until it is removed from the list.
        /// </summary>
        public static List<LinkedResource> LstLinkedResources = new List<LinkedResource>();



        /// <summary>
        /// Wraps a file as an inline resource whose ContentId lets the HTML body refer to it,
        /// encoded as base64 for transport.
        /// </summary>
        public static LinkedResource GenerateLinkedResources(string pPath, string pContentID, string pMIME)
        {
            LinkedResource linkedResource = new LinkedResource(pPath, pMIME);

            linkedResource.ContentId = pContentID;
            linkedResource.TransferEncoding = TransferEncoding.Base64;

            return linkedResource;
        }

        public static bool Send(ref string pResult, string pSender, string pRecipients, string pSubject = "", string pBody = "", string pDisplayName = "", string pAttachment = "")
        {
            try
            {
                // A blank sender falls back to User; a null sender or recipient string throws,
                // which the catch turns into pResult and false.
                if (pSender.Trim() == string.Empty)
                {
                    pSender = User;
                }

                if (pRecipients.Trim() == string.Empty)
                {
                    pResult = "Destinatario(s) no válido(s).";
                    return false;
                }

                if (Server.Trim() == string.Empty)
                {
                    pResult = "Servidor de correo no válido.";
                    return false;
                }


                using (MailMessage mail = new MailMessage())
                {
                    foreach (var item in pRecipients.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        mail.To.Add(new MailAddress(item.Trim()));
                    }

                    if (pAttachment.Trim() != string.Empty)
                    {
                        // The attachment is always labeled as PDF, whatever the file holds.
                        Attachment attachment = new Attachment(pAttachment, MediaTypeNames.Application.Pdf);
                        mail.Attachments.Add(attachment);
                    }

                    mail.From = new MailAddress(pSender, pDisplayName);
                    mail.Subject = pSubject;
                    mail.IsBodyHtml = IsBodyHTML;
                    mail.BodyEncoding = System.Text.Encoding.UTF8;

                    // The body is always added as an HTML view, regardless of IsBodyHTML.
                    var alternateView = AlternateView.CreateAlternateViewFromString(pBody, null, MediaTypeNames.Text.Html);

                    foreach (var resource in LstLinkedResources)
                    {
                        alternateView.LinkedResources.Add(resource);
                    }

                    mail.AlternateViews.Add(alternateView);

                    using (var smtp = new SmtpClient(Server))
                    {
                        smtp.Credentials = new NetworkCredential(User, Password);
                        smtp.Port = SMTPPort;
                        smtp.EnableSsl = UseSSL;
                        try
                        {
                            smtp.Send(mail);
                        }
                        finally
                        {
                            // Los recursos son compartidos entre envíos: se quitan de la vista para
                            // que no se liberen junto con el mensaje.
                            alternateView.LinkedResources.Clear();
                        }
                    }
                }
                return true;
            }
            catch (Exception pEx)
            {
                pResult = pEx.Message;
                return false;
            }
        }
    }
}
