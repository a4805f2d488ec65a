namespace ARS_900PC.Properties {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ARS_900PC.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべてのリソース検索に対し、
        ///   現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS_900ソフトボタン_メール {
            get {
                object obj = ResourceManager.GetObject("ARS_900ソフトボタン_メール", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS_900ソフトボタン_音声 {
            get {
                object obj = ResourceManager.GetObject("ARS_900ソフトボタン_音声", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_ソフトバック {
            get {
                object obj = ResourceManager.GetObject("ARS900_ソフトバック", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_タブ_PC設定01 {
            get {
                object obj = ResourceManager.GetObject("ARS900_タブ_PC設定01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_タブ_PC設定02 {
            get {
                object obj = ResourceManager.GetObject("ARS900_タブ_PC設定02", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_タブ_PC設定03 {
            get {
                object obj = ResourceManager.GetObject("ARS900_タブ_PC設定03", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_タブ_グループ設定01 {
            get {
                object obj = ResourceManager.GetObject("ARS900_タブ_グループ設定01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_タブ_グループ設定02 {
            get {
                object obj = ResourceManager.GetObject("ARS900_タブ_グループ設定02", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_タブ_グループ設定03 {
            get {
                object obj = ResourceManager.GetObject("ARS900_タブ_グループ設定03", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_タブ_セキュリティ01 {
            get {
                object obj = ResourceManager.GetObject("ARS900_タブ_セキュリティ01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_タブ_セキュリティ02 {
            get {
                object obj = ResourceManager.GetObject("ARS900_タブ_セキュリティ02", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_タブ_セキュリティ03 {
            get {
                object obj = ResourceManager.GetObject("ARS900_タブ_セキュリティ03", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_タブ_その他01 {
            get {
                object obj = ResourceManager.GetObject("ARS900_タブ_その他01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_タブ_その他02 {
            get {
                object obj = ResourceManager.GetObject("ARS900_タブ_その他02", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_タブ_その他03 {
            get {
                object obj = ResourceManager.GetObject("ARS900_タブ_その他03", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_タブ_ブラウザ設定01 {
            get {
                object obj = ResourceManager.GetObject("ARS900_タブ_ブラウザ設定01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_タブ_ブラウザ設定02 {
            get {
                object obj = ResourceManager.GetObject("ARS900_タブ_ブラウザ設定02", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_タブ_ブラウザ設定03 {
            get {
                object obj = ResourceManager.GetObject("ARS900_タブ_ブラウザ設定03", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_タブ_マニュアル通知_01 {
            get {
                object obj = ResourceManager.GetObject("ARS900_タブ_マニュアル通知_01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_タブ_マニュアル通知_02 {
            get {
                object obj = ResourceManager.GetObject("ARS900_タブ_マニュアル通知_02", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_タブ_マニュアル通知_03 {
            get {
                object obj = ResourceManager.GetObject("ARS900_タブ_マニュアル通知_03", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_タブ_メール設定01 {
            get {
                object obj = ResourceManager.GetObject("ARS900_タブ_メール設定01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_タブ_メール設定02 {
            get {
                object obj = ResourceManager.GetObject("ARS900_タブ_メール設定02", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_タブ_メール設定03 {
            get {
                object obj = ResourceManager.GetObject("ARS900_タブ_メール設定03", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_タブ_リモコン設定01 {
            get {
                object obj = ResourceManager.GetObject("ARS900_タブ_リモコン設定01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_タブ_リモコン設定02 {
            get {
                object obj = ResourceManager.GetObject("ARS900_タブ_リモコン設定02", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_タブ_リモコン設定03 {
            get {
                object obj = ResourceManager.GetObject("ARS900_タブ_リモコン設定03", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_タブ_ワンタッチ通知_01 {
            get {
                object obj = ResourceManager.GetObject("ARS900_タブ_ワンタッチ通知_01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_タブ_ワンタッチ通知_02 {
            get {
                object obj = ResourceManager.GetObject("ARS900_タブ_ワンタッチ通知_02", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_タブ_ワンタッチ通知_03 {
            get {
                object obj = ResourceManager.GetObject("ARS900_タブ_ワンタッチ通知_03", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_タブ_個人情報設定01 {
            get {
                object obj = ResourceManager.GetObject("ARS900_タブ_個人情報設定01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_タブ_個人情報設定02 {
            get {
                object obj = ResourceManager.GetObject("ARS900_タブ_個人情報設定02", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_タブ_個人情報設定03 {
            get {
                object obj = ResourceManager.GetObject("ARS900_タブ_個人情報設定03", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_タブ_共通設定_01 {
            get {
                object obj = ResourceManager.GetObject("ARS900_タブ_共通設定_01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_タブ_共通設定_02 {
            get {
                object obj = ResourceManager.GetObject("ARS900_タブ_共通設定_02", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_タブ_共通設定_03 {
            get {
                object obj = ResourceManager.GetObject("ARS900_タブ_共通設定_03", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_タブ_回答設定01 {
            get {
                object obj = ResourceManager.GetObject("ARS900_タブ_回答設定01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_タブ_回答設定02 {
            get {
                object obj = ResourceManager.GetObject("ARS900_タブ_回答設定02", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_タブ_回答設定03 {
            get {
                object obj = ResourceManager.GetObject("ARS900_タブ_回答設定03", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_タブ_回線設定01 {
            get {
                object obj = ResourceManager.GetObject("ARS900_タブ_回線設定01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_タブ_回線設定02 {
            get {
                object obj = ResourceManager.GetObject("ARS900_タブ_回線設定02", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_タブ_回線設定03 {
            get {
                object obj = ResourceManager.GetObject("ARS900_タブ_回線設定03", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_タブ_通知モニタ01 {
            get {
                object obj = ResourceManager.GetObject("ARS900_タブ_通知モニタ01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_タブ_通知モニタ02 {
            get {
                object obj = ResourceManager.GetObject("ARS900_タブ_通知モニタ02", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_タブ_通知モニタ03 {
            get {
                object obj = ResourceManager.GetObject("ARS900_タブ_通知モニタ03", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_タブ_通知状況_01 {
            get {
                object obj = ResourceManager.GetObject("ARS900_タブ_通知状況_01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_タブ_通知状況_02 {
            get {
                object obj = ResourceManager.GetObject("ARS900_タブ_通知状況_02", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_タブ_通知状況_03 {
            get {
                object obj = ResourceManager.GetObject("ARS900_タブ_通知状況_03", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_タブ_通知状況_04 {
            get {
                object obj = ResourceManager.GetObject("ARS900_タブ_通知状況_04", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_タブ_通知設定01 {
            get {
                object obj = ResourceManager.GetObject("ARS900_タブ_通知設定01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_タブ_通知設定02 {
            get {
                object obj = ResourceManager.GetObject("ARS900_タブ_通知設定02", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_タブ_通知設定03 {
            get {
                object obj = ResourceManager.GetObject("ARS900_タブ_通知設定03", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_タブ_集計結果_01 {
            get {
                object obj = ResourceManager.GetObject("ARS900_タブ_集計結果_01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_タブ_集計結果_02 {
            get {
                object obj = ResourceManager.GetObject("ARS900_タブ_集計結果_02", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_タブ_集計結果_03 {
            get {
                object obj = ResourceManager.GetObject("ARS900_タブ_集計結果_03", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_タブ_集計結果_04 {
            get {
                object obj = ResourceManager.GetObject("ARS900_タブ_集計結果_04", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_ボタン_PC設定01 {
            get {
                object obj = ResourceManager.GetObject("ARS900_ボタン_PC設定01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_ボタン_PC設定02 {
            get {
                object obj = ResourceManager.GetObject("ARS900_ボタン_PC設定02", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_ボタン_PC設定03 {
            get {
                object obj = ResourceManager.GetObject("ARS900_ボタン_PC設定03", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_ボタン_システム情報01 {
            get {
                object obj = ResourceManager.GetObject("ARS900_ボタン_システム情報01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_ボタン_システム情報02 {
            get {
                object obj = ResourceManager.GetObject("ARS900_ボタン_システム情報02", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_ボタン_データ作成01 {
            get {
                object obj = ResourceManager.GetObject("ARS900_ボタン_データ作成01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_ボタン_データ作成02 {
            get {
                object obj = ResourceManager.GetObject("ARS900_ボタン_データ作成02", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_ボタン_データ作成03 {
            get {
                object obj = ResourceManager.GetObject("ARS900_ボタン_データ作成03", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_ボタン_ファイル管理01 {
            get {
                object obj = ResourceManager.GetObject("ARS900_ボタン_ファイル管理01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_ボタン_ファイル管理02 {
            get {
                object obj = ResourceManager.GetObject("ARS900_ボタン_ファイル管理02", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_ボタン_ファイル管理03 {
            get {
                object obj = ResourceManager.GetObject("ARS900_ボタン_ファイル管理03", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_ボタン_マニュアル通知01 {
            get {
                object obj = ResourceManager.GetObject("ARS900_ボタン_マニュアル通知01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_ボタン_マニュアル通知01_通知指定 {
            get {
                object obj = ResourceManager.GetObject("ARS900_ボタン_マニュアル通知01_通知指定", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_ボタン_マニュアル通知02 {
            get {
                object obj = ResourceManager.GetObject("ARS900_ボタン_マニュアル通知02", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_ボタン_マニュアル通知02_通知指定 {
            get {
                object obj = ResourceManager.GetObject("ARS900_ボタン_マニュアル通知02_通知指定", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_ボタン_マニュアル通知03 {
            get {
                object obj = ResourceManager.GetObject("ARS900_ボタン_マニュアル通知03", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_ボタン_メール作成01 {
            get {
                object obj = ResourceManager.GetObject("ARS900_ボタン_メール作成01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_ボタン_メール作成02 {
            get {
                object obj = ResourceManager.GetObject("ARS900_ボタン_メール作成02", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_ボタン_メール作成03 {
            get {
                object obj = ResourceManager.GetObject("ARS900_ボタン_メール作成03", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_ボタン_メッセージ作成01 {
            get {
                object obj = ResourceManager.GetObject("ARS900_ボタン_メッセージ作成01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_ボタン_メッセージ作成02 {
            get {
                object obj = ResourceManager.GetObject("ARS900_ボタン_メッセージ作成02", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_ボタン_メッセージ作成03 {
            get {
                object obj = ResourceManager.GetObject("ARS900_ボタン_メッセージ作成03", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_ボタン_ログビューア01 {
            get {
                object obj = ResourceManager.GetObject("ARS900_ボタン_ログビューア01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_ボタン_ログビューア02 {
            get {
                object obj = ResourceManager.GetObject("ARS900_ボタン_ログビューア02", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_ボタン_ログビューア03 {
            get {
                object obj = ResourceManager.GetObject("ARS900_ボタン_ログビューア03", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_ボタン_ワンタッチ設定01 {
            get {
                object obj = ResourceManager.GetObject("ARS900_ボタン_ワンタッチ設定01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_ボタン_ワンタッチ設定02 {
            get {
                object obj = ResourceManager.GetObject("ARS900_ボタン_ワンタッチ設定02", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_ボタン_ワンタッチ設定03 {
            get {
                object obj = ResourceManager.GetObject("ARS900_ボタン_ワンタッチ設定03", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_ボタン_ワンタッチ通知01 {
            get {
                object obj = ResourceManager.GetObject("ARS900_ボタン_ワンタッチ通知01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_ボタン_ワンタッチ通知01_通知指定 {
            get {
                object obj = ResourceManager.GetObject("ARS900_ボタン_ワンタッチ通知01_通知指定", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_ボタン_ワンタッチ通知02 {
            get {
                object obj = ResourceManager.GetObject("ARS900_ボタン_ワンタッチ通知02", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_ボタン_ワンタッチ通知02_通知指定 {
            get {
                object obj = ResourceManager.GetObject("ARS900_ボタン_ワンタッチ通知02_通知指定", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_ボタン_ワンタッチ通知03 {
            get {
                object obj = ResourceManager.GetObject("ARS900_ボタン_ワンタッチ通知03", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_ボタン_ワンタッチ録音マニュアル通知01 {
            get {
                object obj = ResourceManager.GetObject("ARS900_ボタン_ワンタッチ録音マニュアル通知01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_ボタン_ワンタッチ録音マニュアル通知01_通知指定 {
            get {
                object obj = ResourceManager.GetObject("ARS900_ボタン_ワンタッチ録音マニュアル通知01_通知指定", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_ボタン_ワンタッチ録音マニュアル通知02 {
            get {
                object obj = ResourceManager.GetObject("ARS900_ボタン_ワンタッチ録音マニュアル通知02", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_ボタン_ワンタッチ録音マニュアル通知02_通知指定 {
            get {
                object obj = ResourceManager.GetObject("ARS900_ボタン_ワンタッチ録音マニュアル通知02_通知指定", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_ボタン_ワンタッチ録音マニュアル通知03 {
            get {
                object obj = ResourceManager.GetObject("ARS900_ボタン_ワンタッチ録音マニュアル通知03", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_ボタン_ワンタッチ録音ワンタッチ通知01 {
            get {
                object obj = ResourceManager.GetObject("ARS900_ボタン_ワンタッチ録音ワンタッチ通知01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_ボタン_ワンタッチ録音ワンタッチ通知01_通知指定 {
            get {
                object obj = ResourceManager.GetObject("ARS900_ボタン_ワンタッチ録音ワンタッチ通知01_通知指定", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_ボタン_ワンタッチ録音ワンタッチ通知02 {
            get {
                object obj = ResourceManager.GetObject("ARS900_ボタン_ワンタッチ録音ワンタッチ通知02", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_ボタン_ワンタッチ録音ワンタッチ通知02_通知指定 {
            get {
                object obj = ResourceManager.GetObject("ARS900_ボタン_ワンタッチ録音ワンタッチ通知02_通知指定", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_ボタン_ワンタッチ録音ワンタッチ通知03 {
            get {
                object obj = ResourceManager.GetObject("ARS900_ボタン_ワンタッチ録音ワンタッチ通知03", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_ボタン_初期設定01 {
            get {
                object obj = ResourceManager.GetObject("ARS900_ボタン_初期設定01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_ボタン_初期設定02 {
            get {
                object obj = ResourceManager.GetObject("ARS900_ボタン_初期設定02", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_ボタン_初期設定03 {
            get {
                object obj = ResourceManager.GetObject("ARS900_ボタン_初期設定03", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_ボタン_回線メールテスト01 {
            get {
                object obj = ResourceManager.GetObject("ARS900_ボタン_回線メールテスト01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_ボタン_回線メールテスト02 {
            get {
                object obj = ResourceManager.GetObject("ARS900_ボタン_回線メールテスト02", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_ボタン_回線メールテスト03 {
            get {
                object obj = ResourceManager.GetObject("ARS900_ボタン_回線メールテスト03", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_ボタン_登録値出力01 {
            get {
                object obj = ResourceManager.GetObject("ARS900_ボタン_登録値出力01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_ボタン_登録値出力02 {
            get {
                object obj = ResourceManager.GetObject("ARS900_ボタン_登録値出力02", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_ボタン_登録値出力03 {
            get {
                object obj = ResourceManager.GetObject("ARS900_ボタン_登録値出力03", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_ボタン_結果集計01 {
            get {
                object obj = ResourceManager.GetObject("ARS900_ボタン_結果集計01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_ボタン_結果集計02 {
            get {
                object obj = ResourceManager.GetObject("ARS900_ボタン_結果集計02", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_ボタン_結果集計03 {
            get {
                object obj = ResourceManager.GetObject("ARS900_ボタン_結果集計03", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_ボタン_通知先設定01 {
            get {
                object obj = ResourceManager.GetObject("ARS900_ボタン_通知先設定01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_ボタン_通知先設定02 {
            get {
                object obj = ResourceManager.GetObject("ARS900_ボタン_通知先設定02", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_ボタン_通知先設定03 {
            get {
                object obj = ResourceManager.GetObject("ARS900_ボタン_通知先設定03", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_ボタン_通知内容設定01 {
            get {
                object obj = ResourceManager.GetObject("ARS900_ボタン_通知内容設定01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_ボタン_通知内容設定02 {
            get {
                object obj = ResourceManager.GetObject("ARS900_ボタン_通知内容設定02", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_ボタン_通知内容設定03 {
            get {
                object obj = ResourceManager.GetObject("ARS900_ボタン_通知内容設定03", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_起動画面 {
            get {
                object obj = ResourceManager.GetObject("ARS900_起動画面", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_通知_ワンタッチボタン_ボタン01 {
            get {
                object obj = ResourceManager.GetObject("ARS900_通知_ワンタッチボタン_ボタン01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_通知_ワンタッチボタン_ボタン02 {
            get {
                object obj = ResourceManager.GetObject("ARS900_通知_ワンタッチボタン_ボタン02", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_通知_ワンタッチボタン_ボタン03 {
            get {
                object obj = ResourceManager.GetObject("ARS900_通知_ワンタッチボタン_ボタン03", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_通知_ワンタッチボタン_背景 {
            get {
                object obj = ResourceManager.GetObject("ARS900_通知_ワンタッチボタン_背景", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_通知_ワンタッチボタン_連番01 {
            get {
                object obj = ResourceManager.GetObject("ARS900_通知_ワンタッチボタン_連番01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_通知_ワンタッチボタン_連番02 {
            get {
                object obj = ResourceManager.GetObject("ARS900_通知_ワンタッチボタン_連番02", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_通知_ワンタッチボタン_連番03 {
            get {
                object obj = ResourceManager.GetObject("ARS900_通知_ワンタッチボタン_連番03", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_通知_ワンタッチボタン_連番04 {
            get {
                object obj = ResourceManager.GetObject("ARS900_通知_ワンタッチボタン_連番04", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_通知_ワンタッチボタン_連番05 {
            get {
                object obj = ResourceManager.GetObject("ARS900_通知_ワンタッチボタン_連番05", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_通知_ワンタッチボタン_連番06 {
            get {
                object obj = ResourceManager.GetObject("ARS900_通知_ワンタッチボタン_連番06", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_通知_ワンタッチボタン_連番07 {
            get {
                object obj = ResourceManager.GetObject("ARS900_通知_ワンタッチボタン_連番07", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_通知_ワンタッチボタン_連番08 {
            get {
                object obj = ResourceManager.GetObject("ARS900_通知_ワンタッチボタン_連番08", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_通知_ワンタッチボタン_連番09 {
            get {
                object obj = ResourceManager.GetObject("ARS900_通知_ワンタッチボタン_連番09", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_通知_ワンタッチボタン_連番10 {
            get {
                object obj = ResourceManager.GetObject("ARS900_通知_ワンタッチボタン_連番10", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_通知_ワンタッチボタン_連番11 {
            get {
                object obj = ResourceManager.GetObject("ARS900_通知_ワンタッチボタン_連番11", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_通知_ワンタッチボタン_連番12 {
            get {
                object obj = ResourceManager.GetObject("ARS900_通知_ワンタッチボタン_連番12", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_通知_ワンタッチボタン_連番13 {
            get {
                object obj = ResourceManager.GetObject("ARS900_通知_ワンタッチボタン_連番13", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_通知_ワンタッチボタン_連番14 {
            get {
                object obj = ResourceManager.GetObject("ARS900_通知_ワンタッチボタン_連番14", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_通知_ワンタッチボタン_連番15 {
            get {
                object obj = ResourceManager.GetObject("ARS900_通知_ワンタッチボタン_連番15", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_通知_ワンタッチボタン_連番16 {
            get {
                object obj = ResourceManager.GetObject("ARS900_通知_ワンタッチボタン_連番16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_通知_ワンタッチボタン_連番17 {
            get {
                object obj = ResourceManager.GetObject("ARS900_通知_ワンタッチボタン_連番17", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_通知_ワンタッチボタン_連番18 {
            get {
                object obj = ResourceManager.GetObject("ARS900_通知_ワンタッチボタン_連番18", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_通知_ワンタッチボタン_連番19 {
            get {
                object obj = ResourceManager.GetObject("ARS900_通知_ワンタッチボタン_連番19", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_通知_ワンタッチボタン_連番20 {
            get {
                object obj = ResourceManager.GetObject("ARS900_通知_ワンタッチボタン_連番20", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_通知_ワンタッチボタン_連番21 {
            get {
                object obj = ResourceManager.GetObject("ARS900_通知_ワンタッチボタン_連番21", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_通知_ワンタッチボタン_連番22 {
            get {
                object obj = ResourceManager.GetObject("ARS900_通知_ワンタッチボタン_連番22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_通知_ワンタッチボタン_連番23 {
            get {
                object obj = ResourceManager.GetObject("ARS900_通知_ワンタッチボタン_連番23", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_通知_ワンタッチボタン_連番24 {
            get {
                object obj = ResourceManager.GetObject("ARS900_通知_ワンタッチボタン_連番24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_通知_ワンタッチボタン_連番25 {
            get {
                object obj = ResourceManager.GetObject("ARS900_通知_ワンタッチボタン_連番25", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_通知_ワンタッチボタン_連番26 {
            get {
                object obj = ResourceManager.GetObject("ARS900_通知_ワンタッチボタン_連番26", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_通知_ワンタッチボタン_連番27 {
            get {
                object obj = ResourceManager.GetObject("ARS900_通知_ワンタッチボタン_連番27", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_通知_ワンタッチボタン_連番28 {
            get {
                object obj = ResourceManager.GetObject("ARS900_通知_ワンタッチボタン_連番28", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_通知_ワンタッチボタン_連番29 {
            get {
                object obj = ResourceManager.GetObject("ARS900_通知_ワンタッチボタン_連番29", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_通知_ワンタッチボタン_連番30 {
            get {
                object obj = ResourceManager.GetObject("ARS900_通知_ワンタッチボタン_連番30", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_通知_ワンタッチボタン_連番31 {
            get {
                object obj = ResourceManager.GetObject("ARS900_通知_ワンタッチボタン_連番31", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_通知_ワンタッチボタン_連番32 {
            get {
                object obj = ResourceManager.GetObject("ARS900_通知_ワンタッチボタン_連番32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_通知_ワンタッチボタン_連番33 {
            get {
                object obj = ResourceManager.GetObject("ARS900_通知_ワンタッチボタン_連番33", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_通知_ワンタッチボタン_連番34 {
            get {
                object obj = ResourceManager.GetObject("ARS900_通知_ワンタッチボタン_連番34", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_通知_ワンタッチボタン_連番35 {
            get {
                object obj = ResourceManager.GetObject("ARS900_通知_ワンタッチボタン_連番35", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_通知_ワンタッチボタン_連番36 {
            get {
                object obj = ResourceManager.GetObject("ARS900_通知_ワンタッチボタン_連番36", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_通知_ワンタッチボタン_連番37 {
            get {
                object obj = ResourceManager.GetObject("ARS900_通知_ワンタッチボタン_連番37", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_通知_ワンタッチボタン_連番38 {
            get {
                object obj = ResourceManager.GetObject("ARS900_通知_ワンタッチボタン_連番38", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_通知_ワンタッチボタン_連番39 {
            get {
                object obj = ResourceManager.GetObject("ARS900_通知_ワンタッチボタン_連番39", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_通知_ワンタッチボタン_連番40 {
            get {
                object obj = ResourceManager.GetObject("ARS900_通知_ワンタッチボタン_連番40", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_通知_ワンタッチボタン_連番41 {
            get {
                object obj = ResourceManager.GetObject("ARS900_通知_ワンタッチボタン_連番41", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_通知_ワンタッチボタン_連番42 {
            get {
                object obj = ResourceManager.GetObject("ARS900_通知_ワンタッチボタン_連番42", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_通知_ワンタッチボタン_連番43 {
            get {
                object obj = ResourceManager.GetObject("ARS900_通知_ワンタッチボタン_連番43", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_通知_ワンタッチボタン_連番44 {
            get {
                object obj = ResourceManager.GetObject("ARS900_通知_ワンタッチボタン_連番44", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_通知_ワンタッチボタン_連番45 {
            get {
                object obj = ResourceManager.GetObject("ARS900_通知_ワンタッチボタン_連番45", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_通知_ワンタッチボタン_連番46 {
            get {
                object obj = ResourceManager.GetObject("ARS900_通知_ワンタッチボタン_連番46", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_通知_ワンタッチボタン_連番47 {
            get {
                object obj = ResourceManager.GetObject("ARS900_通知_ワンタッチボタン_連番47", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_通知_ワンタッチボタン_連番48 {
            get {
                object obj = ResourceManager.GetObject("ARS900_通知_ワンタッチボタン_連番48", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_通知_ワンタッチボタン_連番49 {
            get {
                object obj = ResourceManager.GetObject("ARS900_通知_ワンタッチボタン_連番49", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_通知_ワンタッチボタン_連番50 {
            get {
                object obj = ResourceManager.GetObject("ARS900_通知_ワンタッチボタン_連番50", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_通知_ワンタッチボタン_連番51 {
            get {
                object obj = ResourceManager.GetObject("ARS900_通知_ワンタッチボタン_連番51", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_通知_ワンタッチボタン_連番52 {
            get {
                object obj = ResourceManager.GetObject("ARS900_通知_ワンタッチボタン_連番52", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_通知_ワンタッチボタン_連番53 {
            get {
                object obj = ResourceManager.GetObject("ARS900_通知_ワンタッチボタン_連番53", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_通知_ワンタッチボタン_連番54 {
            get {
                object obj = ResourceManager.GetObject("ARS900_通知_ワンタッチボタン_連番54", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_通知_ワンタッチボタン_連番55 {
            get {
                object obj = ResourceManager.GetObject("ARS900_通知_ワンタッチボタン_連番55", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_通知_ワンタッチボタン_連番56 {
            get {
                object obj = ResourceManager.GetObject("ARS900_通知_ワンタッチボタン_連番56", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_通知_ワンタッチボタン_連番57 {
            get {
                object obj = ResourceManager.GetObject("ARS900_通知_ワンタッチボタン_連番57", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_通知_ワンタッチボタン_連番58 {
            get {
                object obj = ResourceManager.GetObject("ARS900_通知_ワンタッチボタン_連番58", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_通知_ワンタッチボタン_連番59 {
            get {
                object obj = ResourceManager.GetObject("ARS900_通知_ワンタッチボタン_連番59", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_通知_ワンタッチボタン_連番60 {
            get {
                object obj = ResourceManager.GetObject("ARS900_通知_ワンタッチボタン_連番60", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_通知_右ボタン_停止01 {
            get {
                object obj = ResourceManager.GetObject("ARS900_通知_右ボタン_停止01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_通知_右ボタン_停止02 {
            get {
                object obj = ResourceManager.GetObject("ARS900_通知_右ボタン_停止02", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_通知_右ボタン_通知先登録01 {
            get {
                object obj = ResourceManager.GetObject("ARS900_通知_右ボタン_通知先登録01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_通知_右ボタン_通知先登録02 {
            get {
                object obj = ResourceManager.GetObject("ARS900_通知_右ボタン_通知先登録02", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_通知_右ボタン_通知先登録03 {
            get {
                object obj = ResourceManager.GetObject("ARS900_通知_右ボタン_通知先登録03", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_通知_右ボタン_通知情報作成01 {
            get {
                object obj = ResourceManager.GetObject("ARS900_通知_右ボタン_通知情報作成01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_通知_右ボタン_通知情報作成02 {
            get {
                object obj = ResourceManager.GetObject("ARS900_通知_右ボタン_通知情報作成02", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_通知_右ボタン_通知情報作成03 {
            get {
                object obj = ResourceManager.GetObject("ARS900_通知_右ボタン_通知情報作成03", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_通知_右ボタン_通知情報登録01 {
            get {
                object obj = ResourceManager.GetObject("ARS900_通知_右ボタン_通知情報登録01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_通知_右ボタン_通知情報登録02 {
            get {
                object obj = ResourceManager.GetObject("ARS900_通知_右ボタン_通知情報登録02", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_通知_右ボタン_通知情報登録03 {
            get {
                object obj = ResourceManager.GetObject("ARS900_通知_右ボタン_通知情報登録03", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_通知_右ボタン_通知開始01 {
            get {
                object obj = ResourceManager.GetObject("ARS900_通知_右ボタン_通知開始01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_通知_右ボタン_通知開始02 {
            get {
                object obj = ResourceManager.GetObject("ARS900_通知_右ボタン_通知開始02", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_通知アイコン_停止中01 {
            get {
                object obj = ResourceManager.GetObject("ARS900_通知アイコン_停止中01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_通知アイコン_停止中02 {
            get {
                object obj = ResourceManager.GetObject("ARS900_通知アイコン_停止中02", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_通知アイコン_完了 {
            get {
                object obj = ResourceManager.GetObject("ARS900_通知アイコン_完了", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_通知アイコン_待機中 {
            get {
                object obj = ResourceManager.GetObject("ARS900_通知アイコン_待機中", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_通知アイコン_操作中 {
            get {
                object obj = ResourceManager.GetObject("ARS900_通知アイコン_操作中", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_通知アイコン_未接続 {
            get {
                object obj = ResourceManager.GetObject("ARS900_通知アイコン_未接続", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_通知アイコン_通知中01 {
            get {
                object obj = ResourceManager.GetObject("ARS900_通知アイコン_通知中01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900_通知アイコン_通知中02 {
            get {
                object obj = ResourceManager.GetObject("ARS900_通知アイコン_通知中02", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900ソフトバック_1_起動 {
            get {
                object obj = ResourceManager.GetObject("ARS900ソフトバック_1_起動", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900データ書込みアイコン_USB01 {
            get {
                object obj = ResourceManager.GetObject("ARS900データ書込みアイコン_USB01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900データ書込みアイコン_USB02 {
            get {
                object obj = ResourceManager.GetObject("ARS900データ書込みアイコン_USB02", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900データ書込みアイコン_ファイル01 {
            get {
                object obj = ResourceManager.GetObject("ARS900データ書込みアイコン_ファイル01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900データ書込みアイコン_ファイル02 {
            get {
                object obj = ResourceManager.GetObject("ARS900データ書込みアイコン_ファイル02", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900データ書込みアイコン_装置01 {
            get {
                object obj = ResourceManager.GetObject("ARS900データ書込みアイコン_装置01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900データ書込みアイコン_装置02 {
            get {
                object obj = ResourceManager.GetObject("ARS900データ書込みアイコン_装置02", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900新規アイコン_USBから01 {
            get {
                object obj = ResourceManager.GetObject("ARS900新規アイコン_USBから01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900新規アイコン_USBから02 {
            get {
                object obj = ResourceManager.GetObject("ARS900新規アイコン_USBから02", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900新規アイコン_ファイル01 {
            get {
                object obj = ResourceManager.GetObject("ARS900新規アイコン_ファイル01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900新規アイコン_ファイル02 {
            get {
                object obj = ResourceManager.GetObject("ARS900新規アイコン_ファイル02", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900新規アイコン_新規作成01 {
            get {
                object obj = ResourceManager.GetObject("ARS900新規アイコン_新規作成01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900新規アイコン_新規作成02 {
            get {
                object obj = ResourceManager.GetObject("ARS900新規アイコン_新規作成02", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900新規アイコン_装置から01 {
            get {
                object obj = ResourceManager.GetObject("ARS900新規アイコン_装置から01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900新規アイコン_装置から02 {
            get {
                object obj = ResourceManager.GetObject("ARS900新規アイコン_装置から02", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARS900新規バック {
            get {
                object obj = ResourceManager.GetObject("ARS900新規バック", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ARSアイコン64px {
            get {
                object obj = ResourceManager.GetObject("ARSアイコン64px", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap AT_4000Nモニタアイコン_TK回線 {
            get {
                object obj = ResourceManager.GetObject("AT-4000Nモニタアイコン_TK回線", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap AT_4000Nモニタアイコン_ベル中 {
            get {
                object obj = ResourceManager.GetObject("AT-4000Nモニタアイコン_ベル中", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap AT_4000Nモニタアイコン_回線抜け {
            get {
                object obj = ResourceManager.GetObject("AT-4000Nモニタアイコン_回線抜け", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap AT_4000Nモニタアイコン_待機 {
            get {
                object obj = ResourceManager.GetObject("AT-4000Nモニタアイコン_待機", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap AT_4000Nモニタアイコン_応答中 {
            get {
                object obj = ResourceManager.GetObject("AT-4000Nモニタアイコン_応答中", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap AT_4000Nモニタアイコン_未使用 {
            get {
                object obj = ResourceManager.GetObject("AT-4000Nモニタアイコン_未使用", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap AT1000ソフトバック_2_編集 {
            get {
                object obj = ResourceManager.GetObject("AT1000ソフトバック_2_編集", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Key {
            get {
                object obj = ResourceManager.GetObject("Key", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap タブ紺帯 {
            get {
                object obj = ResourceManager.GetObject("タブ紺帯", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap 再生アイコン {
            get {
                object obj = ResourceManager.GetObject("再生アイコン", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap 再生アイコン_無効時 {
            get {
                object obj = ResourceManager.GetObject("再生アイコン_無効時", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap 音声操作_停止 {
            get {
                object obj = ResourceManager.GetObject("音声操作_停止", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
