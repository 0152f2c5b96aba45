/*
 * Builds one HTML email and sends it to a list of recipients through an SMTP server on localhost.
 * The constructor only stores the recipients, subject and body. send assembles the message with
 * UTF-8 subject and body and a fixed sender. Every exception, SMTP or otherwise, is caught and
 * dropped, so the caller never learns whether the mail went out.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Net.Mail;

namespace VELNONOR.Bussiness
{
    /// <summary>
    /// Clase para envío de mail
    /// </summary>
    public class appMail
    {
        private List<string> destinatario;
        private string asunto;
        private string cuerpo;

        /// <summary>
        /// Constructor de la clase, crea el Mail a partir de destinatario, asunto y cuerpo
        /// </summary>
        public appMail(List<string> destinatario, string asunto, string cuerpo)
        {
            // The list is kept by reference, so recipients the caller adds before send are
            // included.
            this.destinatario = destinatario;
            this.asunto = asunto;
            this.cuerpo = cuerpo;

        }

        /// <summary>
        /// Envío de mail
        /// </summary>
        public void send()
        {

            try
            {
                using (MailMessage mmsg = new MailMessage())
                using (SmtpClient cliente = new SmtpClient())
                {
                    // Each string must parse as an address; a malformed one throws, the outer
                    // catch absorbs it, and nothing is sent.
                    foreach (string s in destinatario)
                    {
                        mmsg.To.Add(s);
                    }
                    mmsg.Subject = asunto;
                    mmsg.SubjectEncoding = System.Text.Encoding.UTF8;
                    mmsg.Body = cuerpo;
                    mmsg.BodyEncoding = System.Text.Encoding.UTF8;
                    mmsg.IsBodyHtml = true;
                    mmsg.From = new MailAddress("mensajes@barrio-web.example", "portalvecino");
                    cliente.Host = "localhost";
                    try
                    {
                        cliente.Send(mmsg);
                    }
                    catch (SmtpException)
                    {
                    }
                }
            }
            catch (Exception)
            {
            }

        }
    }
}
