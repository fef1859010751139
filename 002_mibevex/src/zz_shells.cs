namespace mibevex
{
 public class loginForm : System.Windows.Forms.Form {}
 public static class ftpModule { public static bool Logined(string s, string f) => false; public static string UploadFile(string a, string b, bool c) => ""; }
}
