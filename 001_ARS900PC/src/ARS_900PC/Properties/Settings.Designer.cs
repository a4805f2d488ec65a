namespace ARS_900PC.Properties {
    
    
    /// <summary>
    ///   ユーザー設定（user.config に保存される）。既定値は App.config と同じ値を持つ。
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.10.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        /// <summary>ログ出力レベル</summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("LEVEL2")]
        public global::LogLevel LogLevel {
            get {
                return ((global::LogLevel)(this["LogLevel"]));
            }
            set {
                this["LogLevel"] = value;
            }
        }
        
        /// <summary>メールアドレスに入力できる文字</summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0123456789abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ.@-_+")]
        public string MailAddrInputLimit {
            get {
                return ((string)(this["MailAddrInputLimit"]));
            }
            set {
                this["MailAddrInputLimit"] = value;
            }
        }
        
        /// <summary>共通の入力制限</summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string StandardInputLimit {
            get {
                return ((string)(this["StandardInputLimit"]));
            }
            set {
                this["StandardInputLimit"] = value;
            }
        }
        
        /// <summary>ログの保存先（空は初期フォルダ）</summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LogFilePathHistory {
            get {
                return ((string)(this["LogFilePathHistory"]));
            }
            set {
                this["LogFilePathHistory"] = value;
            }
        }
        
        /// <summary>データフォルダ（空は初期フォルダ）</summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string DataFolderPathHistory {
            get {
                return ((string)(this["DataFolderPathHistory"]));
            }
            set {
                this["DataFolderPathHistory"] = value;
            }
        }
        
        /// <summary>TCP接続後の待ち時間（ms）</summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int TcpConnectDeley {
            get {
                return ((int)(this["TcpConnectDeley"]));
            }
            set {
                this["TcpConnectDeley"] = value;
            }
        }
        
        /// <summary>通知指定のボタン（0:録音ワンタッチ 1:録音マニュアル 2:ワンタッチ 3:マニュアル）</summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int NoticeSet {
            get {
                return ((int)(this["NoticeSet"]));
            }
            set {
                this["NoticeSet"] = value;
            }
        }
    }
}
