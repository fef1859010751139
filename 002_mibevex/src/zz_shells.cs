namespace mibevex
{
 public class loginForm : System.Windows.Forms.Form {}
 public class flangeForm : System.Windows.Forms.Form {}
 public class divideCirForm : System.Windows.Forms.Form {}
 public class cirSawForm : System.Windows.Forms.Form {}
 public class cirSaw2Form : System.Windows.Forms.Form {}
 public class cirPloyForm : System.Windows.Forms.Form {}
 public static class ftpModule { public static bool Logined(string s, string f) => false; public static string UploadFile(string a, string b, bool c) => ""; }
 public class yuantaiForm : System.Windows.Forms.Form {}
}
