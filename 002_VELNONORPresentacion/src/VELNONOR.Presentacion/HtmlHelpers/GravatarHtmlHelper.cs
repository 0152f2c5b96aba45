using System.Security.Cryptography;
using System.Text;

public static class GravatarHtmlHelper
{
    /// <summary>
    /// MD5 en hexadecimal (minúsculas) del correo, como lo espera Gravatar
    /// </summary>
    public static string GetMd5Hash(string correo)
    {
        using (MD5 md5 = MD5.Create())
        {
            StringBuilder sb = new StringBuilder();
            foreach (byte b in md5.ComputeHash(Encoding.UTF8.GetBytes((correo ?? "").Trim().ToLower())))
            {
                sb.Append(b.ToString("x2"));
            }
            return sb.ToString();
        }
    }
}
