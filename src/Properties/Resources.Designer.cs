namespace QuataTix.Properties {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、強く型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   このクラスによって使用されているキャッシュされた ResourceManager のインスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("QuataTix.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての検索リソースに対し、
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
        ///   (Bitmap 型) のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap down_15pixel {
            get {
                object obj = ResourceManager.GetObject("down_15pixel", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   1～50000の範囲で値を設定してください に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_1_50000の範囲で値を設定してください {
            get {
                return ResourceManager.GetString("ERR_MSG_1_50000の範囲で値を設定してください", resourceCulture);
            }
        }
        
        /// <summary>
        ///   1～60の範囲で値を設定してください に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_1_60の範囲で値を設定してください {
            get {
                return ResourceManager.GetString("ERR_MSG_1_60の範囲で値を設定してください", resourceCulture);
            }
        }
        
        /// <summary>
        ///   3回連続でセキュアIDの照合に失敗しました に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_3回連続でセキュアIDの照合に失敗しました {
            get {
                return ResourceManager.GetString("ERR_MSG_3回連続でセキュアIDの照合に失敗しました", resourceCulture);
            }
        }
        
        /// <summary>
        ///   BTBLS設定値を選択してください に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_BTBLS_BTBLS設定値を選択してください {
            get {
                return ResourceManager.GetString("ERR_MSG_BTBLS_BTBLS設定値を選択してください", resourceCulture);
            }
        }
        
        /// <summary>
        ///   COMポートが設定されていません に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_COMポートが設定されていません {
            get {
                return ResourceManager.GetString("ERR_MSG_COMポートが設定されていません", resourceCulture);
            }
        }
        
        /// <summary>
        ///   COMポートに接続できません に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_COMポートに接続できません {
            get {
                return ResourceManager.GetString("ERR_MSG_COMポートに接続できません", resourceCulture);
            }
        }
        
        /// <summary>
        ///   EFPとの切断に失敗しました に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_EFPとの切断に失敗しました {
            get {
                return ResourceManager.GetString("ERR_MSG_EFPとの切断に失敗しました", resourceCulture);
            }
        }
        
        /// <summary>
        ///   EFPとの接続および接続設
        ///定を確認してください に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_EFPとの接続および接続設定を確認してください {
            get {
                return ResourceManager.GetString("ERR_MSG_EFPとの接続および接続設定を確認してください", resourceCulture);
            }
        }
        
        /// <summary>
        ///   EFPにPBTファイルがダウンロードされていません に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_EFPにPBTファイルがダウンロードされていません {
            get {
                return ResourceManager.GetString("ERR_MSG_EFPにPBTファイルがダウンロードされていません", resourceCulture);
            }
        }
        
        /// <summary>
        ///   EFPにプログラムファイルがダウンロードされていません に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_EFPにプログラムファイルがダウンロードされていません {
            get {
                return ResourceManager.GetString("ERR_MSG_EFPにプログラムファイルがダウンロードされていません", resourceCulture);
            }
        }
        
        /// <summary>
        ///   EFPのスイッチを操作し内部データ消去を完了してください に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_EFPのスイッチを操作し内部データ消去を完了してください {
            get {
                return ResourceManager.GetString("ERR_MSG_EFPのスイッチを操作し内部データ消去を完了してください", resourceCulture);
            }
        }
        
        /// <summary>
        ///   EFPの内部データが更新されました に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_EFPの内部データが更新されました {
            get {
                return ResourceManager.GetString("ERR_MSG_EFPの内部データが更新されました", resourceCulture);
            }
        }
        
        /// <summary>
        ///   EFPバージョン情報の取得に失敗しました に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_EFPバージョン情報の取得に失敗しました {
            get {
                return ResourceManager.GetString("ERR_MSG_EFPバージョン情報の取得に失敗しました", resourceCulture);
            }
        }
        
        /// <summary>
        ///   EFP内部データのアップロードを中止します に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_EFP内部データのアップロードを中止します {
            get {
                return ResourceManager.GetString("ERR_MSG_EFP内部データのアップロードを中止します", resourceCulture);
            }
        }
        
        /// <summary>
        ///   EFP内部データの取得に失敗しました に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_EFP内部データの取得に失敗しました {
            get {
                return ResourceManager.GetString("ERR_MSG_EFP内部データの取得に失敗しました", resourceCulture);
            }
        }
        
        /// <summary>
        ///   EFP接続設定を確認してください に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_EFP接続設定を確認してください {
            get {
                return ResourceManager.GetString("ERR_MSG_EFP接続設定を確認してください", resourceCulture);
            }
        }
        
        /// <summary>
        ///   FSW設定が開始Block＞終了Blockとなっています に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_FSW設定が開始Block_大なり_終了Blockとなっています {
            get {
                return ResourceManager.GetString("ERR_MSG_FSW設定が開始Block_大なり_終了Blockとなっています", resourceCulture);
            }
        }
        
        /// <summary>
        ///   FSW設定の開始または終了が入力されていません に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_FSW設定の開始または終了が入力されていません {
            get {
                return ResourceManager.GetString("ERR_MSG_FSW設定の開始または終了が入力されていません", resourceCulture);
            }
        }
        
        /// <summary>
        ///   IDコードが未入力です に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_IDコードが未入力です {
            get {
                return ResourceManager.GetString("ERR_MSG_IDコードが未入力です", resourceCulture);
            }
        }
        
        /// <summary>
        ///   IDコードデータ桁数が不足しています に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_IDコードデータ桁数が不足しています {
            get {
                return ResourceManager.GetString("ERR_MSG_IDコードデータ桁数が不足しています", resourceCulture);
            }
        }
        
        /// <summary>
        ///   LC2 Download Managerは最新です に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_LC2_Download_Managerは最新です {
            get {
                return ResourceManager.GetString("ERR_MSG_LC2_Download_Managerは最新です", resourceCulture);
            }
        }
        
        /// <summary>
        ///   LOGファイルの取得に失敗しました に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_LOGファイルの取得に失敗しました {
            get {
                return ResourceManager.GetString("ERR_MSG_LOGファイルの取得に失敗しました", resourceCulture);
            }
        }
        
        /// <summary>
        ///   LOGファイルの表示に失敗しました に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_LOGファイルの表示に失敗しました {
            get {
                return ResourceManager.GetString("ERR_MSG_LOGファイルの表示に失敗しました", resourceCulture);
            }
        }
        
        /// <summary>
        ///   LOGファイルを既定のアプリで表示しました に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_LOGファイルを既定のアプリで表示しました {
            get {
                return ResourceManager.GetString("ERR_MSG_LOGファイルを既定のアプリで表示しました", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MCUとの通信速度が未設定です に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_MCUとの通信速度が未設定です {
            get {
                return ResourceManager.GetString("ERR_MSG_MCUとの通信速度が未設定です", resourceCulture);
            }
        }
        
        /// <summary>
        ///   OFS設定で未入力箇所があります に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_OFS設定で未入力箇所があります {
            get {
                return ResourceManager.GetString("ERR_MSG_OFS設定で未入力箇所があります", resourceCulture);
            }
        }
        
        /// <summary>
        ///   PBTファイル{0} に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_PBTファイル_ {
            get {
                return ResourceManager.GetString("ERR_MSG_PBTファイル_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   PBTファイルがありません に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_PBTファイルがありません {
            get {
                return ResourceManager.GetString("ERR_MSG_PBTファイルがありません", resourceCulture);
            }
        }
        
        /// <summary>
        ///   PBTファイルが更新されています に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_PBTファイルが更新されています {
            get {
                return ResourceManager.GetString("ERR_MSG_PBTファイルが更新されています", resourceCulture);
            }
        }
        
        /// <summary>
        ///   PBTファイルに未対応のボーレート設定コマンドが使用されています に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_PBTファイルに未対応のボーレート設定コマンドが使用されています {
            get {
                return ResourceManager.GetString("ERR_MSG_PBTファイルに未対応のボーレート設定コマンドが使用されています", resourceCulture);
            }
        }
        
        /// <summary>
        ///   PBTファイルの実行が完了しました に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_PBTファイルの実行が完了しました {
            get {
                return ResourceManager.GetString("ERR_MSG_PBTファイルの実行が完了しました", resourceCulture);
            }
        }
        
        /// <summary>
        ///   PBTファイルの実行でエラーが発生しました に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_PBTファイルの実行でエラーが発生しました {
            get {
                return ResourceManager.GetString("ERR_MSG_PBTファイルの実行でエラーが発生しました", resourceCulture);
            }
        }
        
        /// <summary>
        ///   PBTファイルの実行開始に失敗しました に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_PBTファイルの実行開始に失敗しました {
            get {
                return ResourceManager.GetString("ERR_MSG_PBTファイルの実行開始に失敗しました", resourceCulture);
            }
        }
        
        /// <summary>
        ///   PBTファイルの拡張子はPBTとしてください に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_PBTファイルの拡張子はPBTとしてください {
            get {
                return ResourceManager.GetString("ERR_MSG_PBTファイルの拡張子はPBTとしてください", resourceCulture);
            }
        }
        
        /// <summary>
        ///   PBTファイルの書き込みに失敗しました に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_PBTファイルの書き込みに失敗しました {
            get {
                return ResourceManager.GetString("ERR_MSG_PBTファイルの書き込みに失敗しました", resourceCulture);
            }
        }
        
        /// <summary>
        ///   PBTファイルの読み込み時エラーが発生しました に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_PBTファイルの読み込み時エラーが発生しました {
            get {
                return ResourceManager.GetString("ERR_MSG_PBTファイルの読み込み時エラーが発生しました", resourceCulture);
            }
        }
        
        /// <summary>
        ///   PBTファイルを実行しています に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_PBTファイルを実行しています {
            get {
                return ResourceManager.GetString("ERR_MSG_PBTファイルを実行しています", resourceCulture);
            }
        }
        
        /// <summary>
        ///   PBTファイル作成情報の読み取りに失敗しました に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_PBTファイル作成情報の読み取りに失敗しました {
            get {
                return ResourceManager.GetString("ERR_MSG_PBTファイル作成情報の読み取りに失敗しました", resourceCulture);
            }
        }
        
        /// <summary>
        ///   PBTファイル名が正しくありません に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_PBTファイル名が正しくありません {
            get {
                return ResourceManager.GetString("ERR_MSG_PBTファイル名が正しくありません", resourceCulture);
            }
        }
        
        /// <summary>
        ///   PBTファイル実行結果の取得に失敗しました に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_PBTファイル実行結果の取得に失敗しました {
            get {
                return ResourceManager.GetString("ERR_MSG_PBTファイル実行結果の取得に失敗しました", resourceCulture);
            }
        }
        
        /// <summary>
        ///   PBTファイル情報をクリアします に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_PBTファイル情報をクリアします {
            get {
                return ResourceManager.GetString("ERR_MSG_PBTファイル情報をクリアします", resourceCulture);
            }
        }
        
        /// <summary>
        ///   PBT実行中のためPBTファイルの実行を開始できません に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_PBT実行中のためPBTファイルの実行を開始できません {
            get {
                return ResourceManager.GetString("ERR_MSG_PBT実行中のためPBTファイルの実行を開始できません", resourceCulture);
            }
        }
        
        /// <summary>
        ///   PBT実行開始 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_PBT実行開始 {
            get {
                return ResourceManager.GetString("ERR_MSG_PBT実行開始", resourceCulture);
            }
        }
        
        /// <summary>
        ///   PBT簡易作成は無効化されます に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_PBT簡易作成は無効化されます {
            get {
                return ResourceManager.GetString("ERR_MSG_PBT簡易作成は無効化されます", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TM設定で未入力箇所があります に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_TM設定で未入力箇所があります {
            get {
                return ResourceManager.GetString("ERR_MSG_TM設定で未入力箇所があります", resourceCulture);
            }
        }
        
        /// <summary>
        ///   [x]＞[y]＞[z]となっています に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_x_y_大なり_z_となっています {
            get {
                return ResourceManager.GetString("ERR_MSG_x_y_大なり_z_となっています", resourceCulture);
            }
        }
        
        /// <summary>
        ///   [x],[y]に値が入力されていません に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_x_yに値が入力されていません {
            get {
                return ResourceManager.GetString("ERR_MSG_x_yに値が入力されていません", resourceCulture);
            }
        }
        
        /// <summary>
        ///   [x]または[y]に値が入力されていません に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_x_yまたはzに値が入力されていません {
            get {
                return ResourceManager.GetString("ERR_MSG_x_yまたはzに値が入力されていません", resourceCulture);
            }
        }
        
        /// <summary>
        ///   [x]バイト以下にファイル名を変更してください に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_xバイト以下にファイル名を変更してください {
            get {
                return ResourceManager.GetString("ERR_MSG_xバイト以下にファイル名を変更してください", resourceCulture);
            }
        }
        
        /// <summary>
        ///   [x]は本アプリで使用できません に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_xは本アプリで使用できません {
            get {
                return ResourceManager.GetString("ERR_MSG_xは本アプリで使用できません", resourceCulture);
            }
        }
        
        /// <summary>
        ///   [x]ファイルがありません に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_xファイルがありません {
            get {
                return ResourceManager.GetString("ERR_MSG_xファイルがありません", resourceCulture);
            }
        }
        
        /// <summary>
        ///   [x]ファイルデータのアップロードが完了しました に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_xファイルデータのアップロードが完了しました {
            get {
                return ResourceManager.GetString("ERR_MSG_xファイルデータのアップロードが完了しました", resourceCulture);
            }
        }
        
        /// <summary>
        ///   [x]ファイルデータのアップロードに失敗しました に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_xファイルデータのアップロードに失敗しました {
            get {
                return ResourceManager.GetString("ERR_MSG_xファイルデータのアップロードに失敗しました", resourceCulture);
            }
        }
        
        /// <summary>
        ///   [x]ファイルデータをアップロードしています に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_xファイルデータをアップロードしています {
            get {
                return ResourceManager.GetString("ERR_MSG_xファイルデータをアップロードしています", resourceCulture);
            }
        }
        
        /// <summary>
        ///   [x]ファイルのダウンロードが完了しました に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_xファイルのダウンロードが完了しました {
            get {
                return ResourceManager.GetString("ERR_MSG_xファイルのダウンロードが完了しました", resourceCulture);
            }
        }
        
        /// <summary>
        ///   [x]ファイルのダウンロードに失敗しました に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_xファイルのダウンロードに失敗しました {
            get {
                return ResourceManager.GetString("ERR_MSG_xファイルのダウンロードに失敗しました", resourceCulture);
            }
        }
        
        /// <summary>
        ///   [x]ファイルのダウンロードを準備しています に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_xファイルのダウンロードを準備しています {
            get {
                return ResourceManager.GetString("ERR_MSG_xファイルのダウンロードを準備しています", resourceCulture);
            }
        }
        
        /// <summary>
        ///   [x]ファイルの保存が完了しました に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_xファイルの保存が完了しました {
            get {
                return ResourceManager.GetString("ERR_MSG_xファイルの保存が完了しました", resourceCulture);
            }
        }
        
        /// <summary>
        ///   [x]ファイルの保存に失敗しました に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_xファイルの保存に失敗しました {
            get {
                return ResourceManager.GetString("ERR_MSG_xファイルの保存に失敗しました", resourceCulture);
            }
        }
        
        /// <summary>
        ///   [x]ファイルをダウンロードしています に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_xファイルをダウンロードしています {
            get {
                return ResourceManager.GetString("ERR_MSG_xファイルをダウンロードしています", resourceCulture);
            }
        }
        
        /// <summary>
        ///   [x]ファイルを保存しています に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_xファイルを保存しています {
            get {
                return ResourceManager.GetString("ERR_MSG_xファイルを保存しています", resourceCulture);
            }
        }
        
        /// <summary>
        ///   [x]ファイル読み込み時エラーが発生しました に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_xファイル読み込み時エラーが発生しました {
            get {
                return ResourceManager.GetString("ERR_MSG_xファイル読み込み時エラーが発生しました", resourceCulture);
            }
        }
        
        /// <summary>
        ///   [x]を終了します に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_xを終了します {
            get {
                return ResourceManager.GetString("ERR_MSG_xを終了します", resourceCulture);
            }
        }
        
        /// <summary>
        ///   [x]文字以下にファイルパスを変更してください に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_x文字以下にファイルパスを変更してください {
            get {
                return ResourceManager.GetString("ERR_MSG_x文字以下にファイルパスを変更してください", resourceCulture);
            }
        }
        
        /// <summary>
        ///   [x]文字以下にファイル名を変更してください に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_x文字以下にファイル名を変更してください {
            get {
                return ResourceManager.GetString("ERR_MSG_x文字以下にファイル名を変更してください", resourceCulture);
            }
        }
        
        /// <summary>
        ///   [x]領域のチェックサム値を入力してください に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_x領域のチェックサム値を入力してください {
            get {
                return ResourceManager.GetString("ERR_MSG_x領域のチェックサム値を入力してください", resourceCulture);
            }
        }
        
        /// <summary>
        ///   [x]領域のチェックサム値を確認してください に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_x領域のチェックサム値を確認してください {
            get {
                return ResourceManager.GetString("ERR_MSG_x領域のチェックサム値を確認してください", resourceCulture);
            }
        }
        
        /// <summary>
        ///   [x]領域の終了アドレスが異常です に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_x領域の終了アドレスが異常です {
            get {
                return ResourceManager.GetString("ERR_MSG_x領域の終了アドレスが異常です", resourceCulture);
            }
        }
        
        /// <summary>
        ///   [x]領域の開始アドレスが異常です に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_x領域の開始アドレスが異常です {
            get {
                return ResourceManager.GetString("ERR_MSG_x領域の開始アドレスが異常です", resourceCulture);
            }
        }
        
        /// <summary>
        ///   アクセスウィンドウの設定が開始＞終了となっています に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_アクセスウィンドウの設定が開始_大なり_終了となっています {
            get {
                return ResourceManager.GetString("ERR_MSG_アクセスウィンドウの設定が開始_大なり_終了となっています", resourceCulture);
            }
        }
        
        /// <summary>
        ///   アクセスウィンドウの開始または終了が入力されていません に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_アクセスウィンドウの開始または終了が入力されていません {
            get {
                return ResourceManager.GetString("ERR_MSG_アクセスウィンドウの開始または終了が入力されていません", resourceCulture);
            }
        }
        
        /// <summary>
        ///   アップデート後ファームウェア更新してください に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_アップデート後ファームウェア更新してください {
            get {
                return ResourceManager.GetString("ERR_MSG_アップデート後ファームウェア更新してください", resourceCulture);
            }
        }
        
        /// <summary>
        ///   アップデート情報の取得に失敗しました に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_アップデート情報の取得に失敗しました {
            get {
                return ResourceManager.GetString("ERR_MSG_アップデート情報の取得に失敗しました", resourceCulture);
            }
        }
        
        /// <summary>
        ///   アップロードするファイルが選択されていません に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_アップロードするファイルが選択されていません {
            get {
                return ResourceManager.GetString("ERR_MSG_アップロードするファイルが選択されていません", resourceCulture);
            }
        }
        
        /// <summary>
        ///   アップロードするファイルを確認してください に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_アップロードするファイルを確認してください {
            get {
                return ResourceManager.GetString("ERR_MSG_アップロードするファイルを確認してください", resourceCulture);
            }
        }
        
        /// <summary>
        ///   アップロードはキャンセルされました に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_アップロードはキャンセルされました {
            get {
                return ResourceManager.GetString("ERR_MSG_アップロードはキャンセルされました", resourceCulture);
            }
        }
        
        /// <summary>
        ///   アップロードファイルのパスの長さが制限[x]文字を超えています に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_アップロードファイルのパスの長さが制限_x文字_を超えています {
            get {
                return ResourceManager.GetString("ERR_MSG_アップロードファイルのパスの長さが制限_x文字_を超えています", resourceCulture);
            }
        }
        
        /// <summary>
        ///   アップロードフォルダが存在しません に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_アップロードフォルダが存在しません {
            get {
                return ResourceManager.GetString("ERR_MSG_アップロードフォルダが存在しません", resourceCulture);
            }
        }
        
        /// <summary>
        ///   アップロード出来るファイルデータがありません に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_アップロード出来るファイルデータがありません {
            get {
                return ResourceManager.GetString("ERR_MSG_アップロード出来るファイルデータがありません", resourceCulture);
            }
        }
        
        /// <summary>
        ///   アップロード完了 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_アップロード完了 {
            get {
                return ResourceManager.GetString("ERR_MSG_アップロード完了", resourceCulture);
            }
        }
        
        /// <summary>
        ///   アップロード開始 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_アップロード開始 {
            get {
                return ResourceManager.GetString("ERR_MSG_アップロード開始", resourceCulture);
            }
        }
        
        /// <summary>
        ///   アドレスパラメータが異常です に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_アドレスパラメータが異常です {
            get {
                return ResourceManager.GetString("ERR_MSG_アドレスパラメータが異常です", resourceCulture);
            }
        }
        
        /// <summary>
        ///   エクストラオプションデータが未入力です に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_エクストラオプションデータが未入力です {
            get {
                return ResourceManager.GetString("ERR_MSG_エクストラオプションデータが未入力です", resourceCulture);
            }
        }
        
        /// <summary>
        ///   エクストラオプションデータ桁数が不足しています に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_エクストラオプションデータ桁数が不足しています {
            get {
                return ResourceManager.GetString("ERR_MSG_エクストラオプションデータ桁数が不足しています", resourceCulture);
            }
        }
        
        /// <summary>
        ///   エラー に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_エラー {
            get {
                return ResourceManager.GetString("ERR_MSG_エラー", resourceCulture);
            }
        }
        
        /// <summary>
        ///   エラー_EFP に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_エラー_EFP {
            get {
                return ResourceManager.GetString("ERR_MSG_エラー_EFP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   エラー_RA に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_エラー_RA {
            get {
                return ResourceManager.GetString("ERR_MSG_エラー_RA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   エラー_オプション に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_エラー_オプション {
            get {
                return ResourceManager.GetString("ERR_MSG_エラー_オプション", resourceCulture);
            }
        }
        
        /// <summary>
        ///   エラー_オプション他 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_エラー_オプション他 {
            get {
                return ResourceManager.GetString("ERR_MSG_エラー_オプション他", resourceCulture);
            }
        }
        
        /// <summary>
        ///   エラー_セキュリティ に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_エラー_セキュリティ {
            get {
                return ResourceManager.GetString("ERR_MSG_エラー_セキュリティ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   エラー_メモリマップ に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_エラー_メモリマップ {
            get {
                return ResourceManager.GetString("ERR_MSG_エラー_メモリマップ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   エラー_基本 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_エラー_基本 {
            get {
                return ResourceManager.GetString("ERR_MSG_エラー_基本", resourceCulture);
            }
        }
        
        /// <summary>
        ///   このファームウェアは本アプリで使用できません に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_このファームウェアは本アプリで使用できません {
            get {
                return ResourceManager.GetString("ERR_MSG_このファームウェアは本アプリで使用できません", resourceCulture);
            }
        }
        
        /// <summary>
        ///   サイトエラーのため時間おいてアプリを再起動してお試しください に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_サイトエラーのため時間おいてアプリを再起動してお試しください {
            get {
                return ResourceManager.GetString("ERR_MSG_サイトエラーのため時間おいてアプリを再起動してお試しください", resourceCulture);
            }
        }
        
        /// <summary>
        ///   サイトエラーのため時間おいてお試しください に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_サイトエラーのため時間おいてお試しください {
            get {
                return ResourceManager.GetString("ERR_MSG_サイトエラーのため時間おいてお試しください", resourceCulture);
            }
        }
        
        /// <summary>
        ///   シグネチャが未入力です に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_シグネチャが未入力です {
            get {
                return ResourceManager.GetString("ERR_MSG_シグネチャが未入力です", resourceCulture);
            }
        }
        
        /// <summary>
        ///   セキュアIDに無効なIDコードが入力されています に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_セキュアIDに無効なIDコードが入力されています {
            get {
                return ResourceManager.GetString("ERR_MSG_セキュアIDに無効なIDコードが入力されています", resourceCulture);
            }
        }
        
        /// <summary>
        ///   セキュアIDを入力してください に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_セキュアIDを入力してください {
            get {
                return ResourceManager.GetString("ERR_MSG_セキュアIDを入力してください", resourceCulture);
            }
        }
        
        /// <summary>
        ///   セキュアID不一致エラー に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_セキュアID不一致エラー {
            get {
                return ResourceManager.GetString("ERR_MSG_セキュアID不一致エラー", resourceCulture);
            }
        }
        
        /// <summary>
        ///   セキュアドライバ_ファイルが未選択です に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_セキュアドライバ_ファイルが未選択です {
            get {
                return ResourceManager.GetString("ERR_MSG_セキュアドライバ_ファイルが未選択です", resourceCulture);
            }
        }
        
        /// <summary>
        ///   セキュア設定レベルを選択してください に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_セキュア設定レベルを選択してください {
            get {
                return ResourceManager.GetString("ERR_MSG_セキュア設定レベルを選択してください", resourceCulture);
            }
        }
        
        /// <summary>
        ///   セキュリティアップロードエラー に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_セキュリティアップロードエラー {
            get {
                return ResourceManager.GetString("ERR_MSG_セキュリティアップロードエラー", resourceCulture);
            }
        }
        
        /// <summary>
        ///   セキュリティダウンロードエラー に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_セキュリティダウンロードエラー {
            get {
                return ResourceManager.GetString("ERR_MSG_セキュリティダウンロードエラー", resourceCulture);
            }
        }
        
        /// <summary>
        ///   セキュリティファイルの作成に失敗しました に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_セキュリティファイルの作成に失敗しました {
            get {
                return ResourceManager.GetString("ERR_MSG_セキュリティファイルの作成に失敗しました", resourceCulture);
            }
        }
        
        /// <summary>
        ///   セキュリティ設定が制限されています に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_セキュリティ設定が制限されています {
            get {
                return ResourceManager.GetString("ERR_MSG_セキュリティ設定が制限されています", resourceCulture);
            }
        }
        
        /// <summary>
        ///   セキュリティ設定が制限されました に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_セキュリティ設定が制限されました {
            get {
                return ResourceManager.GetString("ERR_MSG_セキュリティ設定が制限されました", resourceCulture);
            }
        }
        
        /// <summary>
        ///   セキュリティ設定が完了しました に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_セキュリティ設定が完了しました {
            get {
                return ResourceManager.GetString("ERR_MSG_セキュリティ設定が完了しました", resourceCulture);
            }
        }
        
        /// <summary>
        ///   セキュリティ設定が開始Block＞終了Blockとなっています に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_セキュリティ設定が開始Block_大なり_終了Blockとなっています {
            get {
                return ResourceManager.GetString("ERR_MSG_セキュリティ設定が開始Block_大なり_終了Blockとなっています", resourceCulture);
            }
        }
        
        /// <summary>
        ///   セキュリティ設定で未入力箇所があります に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_セキュリティ設定で未入力箇所があります {
            get {
                return ResourceManager.GetString("ERR_MSG_セキュリティ設定で未入力箇所があります", resourceCulture);
            }
        }
        
        /// <summary>
        ///   セキュリティ設定に失敗しました に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_セキュリティ設定に失敗しました {
            get {
                return ResourceManager.GetString("ERR_MSG_セキュリティ設定に失敗しました", resourceCulture);
            }
        }
        
        /// <summary>
        ///   セキュリティ設定をダウンロードしています に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_セキュリティ設定をダウンロードしています {
            get {
                return ResourceManager.GetString("ERR_MSG_セキュリティ設定をダウンロードしています", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ソフトウェアのダウンロードが完了しました に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_ソフトウェアのダウンロードが完了しました {
            get {
                return ResourceManager.GetString("ERR_MSG_ソフトウェアのダウンロードが完了しました", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ソフトウェアのダウンロードに失敗しました に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_ソフトウェアのダウンロードに失敗しました {
            get {
                return ResourceManager.GetString("ERR_MSG_ソフトウェアのダウンロードに失敗しました", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ダウンロードしたアプリのインストールを開始します に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_ダウンロードしたアプリのインストールを開始します {
            get {
                return ResourceManager.GetString("ERR_MSG_ダウンロードしたアプリのインストールを開始します", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ダウンロードはキャンセルされました に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_ダウンロードはキャンセルされました {
            get {
                return ResourceManager.GetString("ERR_MSG_ダウンロードはキャンセルされました", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ダウンロードファイル種別を選択してください に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_ダウンロードファイル種別を選択してください {
            get {
                return ResourceManager.GetString("ERR_MSG_ダウンロードファイル種別を選択してください", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ダウンロード完了 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_ダウンロード完了 {
            get {
                return ResourceManager.GetString("ERR_MSG_ダウンロード完了", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ダウンロード開始 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_ダウンロード開始 {
            get {
                return ResourceManager.GetString("ERR_MSG_ダウンロード開始", resourceCulture);
            }
        }
        
        /// <summary>
        ///   データの送信に失敗しました に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_データの送信に失敗しました {
            get {
                return ResourceManager.GetString("ERR_MSG_データの送信に失敗しました", resourceCulture);
            }
        }
        
        /// <summary>
        ///   データファイル保存ファイル形式を選択して下さい に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_データファイル保存ファイル形式を選択して下さい {
            get {
                return ResourceManager.GetString("ERR_MSG_データファイル保存ファイル形式を選択して下さい", resourceCulture);
            }
        }
        
        /// <summary>
        ///   データ補完値を入力してください に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_データ補完値を入力してください {
            get {
                return ResourceManager.GetString("ERR_MSG_データ補完値を入力してください", resourceCulture);
            }
        }
        
        /// <summary>
        ///   データ補完値を確認してください に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_データ補完値を確認してください {
            get {
                return ResourceManager.GetString("ERR_MSG_データ補完値を確認してください", resourceCulture);
            }
        }
        
        /// <summary>
        ///   との接続に失敗しました に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_との接続に失敗しました {
            get {
                return ResourceManager.GetString("ERR_MSG_との接続に失敗しました", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ネットワークに接続できません に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_ネットワークに接続できません {
            get {
                return ResourceManager.GetString("ERR_MSG_ネットワークに接続できません", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ネットワークへ接続してください に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_ネットワークへ接続してください {
            get {
                return ResourceManager.GetString("ERR_MSG_ネットワークへ接続してください", resourceCulture);
            }
        }
        
        /// <summary>
        ///   は使用中です に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_は使用中です {
            get {
                return ResourceManager.GetString("ERR_MSG_は使用中です", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ファームウェアのダウンロードが完了しました に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_ファームウェアのダウンロードが完了しました {
            get {
                return ResourceManager.GetString("ERR_MSG_ファームウェアのダウンロードが完了しました", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ファームウェアのダウンロードに失敗しました に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_ファームウェアのダウンロードに失敗しました {
            get {
                return ResourceManager.GetString("ERR_MSG_ファームウェアのダウンロードに失敗しました", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ファームウェアをダウンロードしています に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_ファームウェアをダウンロードしています {
            get {
                return ResourceManager.GetString("ERR_MSG_ファームウェアをダウンロードしています", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ファイルアップロード に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_ファイルアップロード {
            get {
                return ResourceManager.GetString("ERR_MSG_ファイルアップロード", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ファイルがオープンできない に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_ファイルがオープンできない {
            get {
                return ResourceManager.GetString("ERR_MSG_ファイルがオープンできない", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ファイルダウンロード に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_ファイルダウンロード {
            get {
                return ResourceManager.GetString("ERR_MSG_ファイルダウンロード", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ファイルデータサイズ異常_0バイト に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_ファイルデータサイズ異常_0バイト {
            get {
                return ResourceManager.GetString("ERR_MSG_ファイルデータサイズ異常_0バイト", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ファイルのオープンに失敗しました に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_ファイルのオープンに失敗しました {
            get {
                return ResourceManager.GetString("ERR_MSG_ファイルのオープンに失敗しました", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ファイルパスが[x]文字を超えています に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_ファイルパスがx文字を超えています {
            get {
                return ResourceManager.GetString("ERR_MSG_ファイルパスがx文字を超えています", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ファイルフォーマットエラー_FZW に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_ファイルフォーマットエラー_FZW {
            get {
                return ResourceManager.GetString("ERR_MSG_ファイルフォーマットエラー_FZW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ファイルフォーマットエラー_HXW に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_ファイルフォーマットエラー_HXW {
            get {
                return ResourceManager.GetString("ERR_MSG_ファイルフォーマットエラー_HXW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ファイルフォーマットエラー_[x]ファイル に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_ファイルフォーマットエラー_xファイル {
            get {
                return ResourceManager.GetString("ERR_MSG_ファイルフォーマットエラー_xファイル", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ファイルフォーマットエラー_インテルHEX に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_ファイルフォーマットエラー_インテルHEX {
            get {
                return ResourceManager.GetString("ERR_MSG_ファイルフォーマットエラー_インテルHEX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ファイルフォーマットエラー_インテルHEX拡張アドレス に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_ファイルフォーマットエラー_インテルHEX拡張アドレス {
            get {
                return ResourceManager.GetString("ERR_MSG_ファイルフォーマットエラー_インテルHEX拡張アドレス", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ファイルフォーマットエラー_モトローラS に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_ファイルフォーマットエラー_モトローラS {
            get {
                return ResourceManager.GetString("ERR_MSG_ファイルフォーマットエラー_モトローラS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ファイルを選択してください に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_ファイルを選択してください {
            get {
                return ResourceManager.GetString("ERR_MSG_ファイルを選択してください", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ファイル名が[x]文字を超えています に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_ファイル名がx文字を超えています {
            get {
                return ResourceManager.GetString("ERR_MSG_ファイル名がx文字を超えています", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ファイル名が異常です に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_ファイル名が異常です {
            get {
                return ResourceManager.GetString("ERR_MSG_ファイル名が異常です", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ファイル名が長すぎます に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_ファイル名が長すぎます {
            get {
                return ResourceManager.GetString("ERR_MSG_ファイル名が長すぎます", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ファイル名に使用できない文字が含まれています に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_ファイル名に使用できない文字が含まれています {
            get {
                return ResourceManager.GetString("ERR_MSG_ファイル名に使用できない文字が含まれています", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ファイル名禁止文字 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_ファイル名禁止文字 {
            get {
                return ResourceManager.GetString("ERR_MSG_ファイル名禁止文字", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ファイル形式異常です に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_ファイル形式異常です {
            get {
                return ResourceManager.GetString("ERR_MSG_ファイル形式異常です", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ファイル書込み異常 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_ファイル書込み異常 {
            get {
                return ResourceManager.GetString("ERR_MSG_ファイル書込み異常", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ファイル読出し異常 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_ファイル読出し異常 {
            get {
                return ResourceManager.GetString("ERR_MSG_ファイル読出し異常", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ブザーON/OFF設定を選択してください に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_ブザーONOFF設定を選択してください {
            get {
                return ResourceManager.GetString("ERR_MSG_ブザーONOFF設定を選択してください", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ブザー設定が完了しました に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_ブザー設定が完了しました {
            get {
                return ResourceManager.GetString("ERR_MSG_ブザー設定が完了しました", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ブザー設定に失敗しました に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_ブザー設定に失敗しました {
            get {
                return ResourceManager.GetString("ERR_MSG_ブザー設定に失敗しました", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ブザー設定ファイルの作成に失敗しました に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_ブザー設定ファイルの作成に失敗しました {
            get {
                return ResourceManager.GetString("ERR_MSG_ブザー設定ファイルの作成に失敗しました", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ブザー設定をダウンロードしています に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_ブザー設定をダウンロードしています {
            get {
                return ResourceManager.GetString("ERR_MSG_ブザー設定をダウンロードしています", resourceCulture);
            }
        }
        
        /// <summary>
        ///   フラッシュリードプロテクト_開始ブロック番号または終了ブロック番号が入力されていません に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_フラッシュリードプロテクト_開始ブロック番号または終了ブロック番号が入力されていません {
            get {
                return ResourceManager.GetString("ERR_MSG_フラッシュリードプロテクト_開始ブロック番号または終了ブロック番号が入力されていません", resourceCulture);
            }
        }
        
        /// <summary>
        ///   フラッシュリードプロテクトの設定が開始＞終了となっています に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_フラッシュリードプロテクトの設定が開始_大なり_終了となっています {
            get {
                return ResourceManager.GetString("ERR_MSG_フラッシュリードプロテクトの設定が開始_大なり_終了となっています", resourceCulture);
            }
        }
        
        /// <summary>
        ///   プログラムファイル[x] に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_プログラムファイルx_ {
            get {
                return ResourceManager.GetString("ERR_MSG_プログラムファイルx_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   プログラムファイル[x]がありません に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_プログラムファイルxがありません {
            get {
                return ResourceManager.GetString("ERR_MSG_プログラムファイルxがありません", resourceCulture);
            }
        }
        
        /// <summary>
        ///   プログラムファイル[x]の解除を行います に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_プログラムファイルxの解除を行います {
            get {
                return ResourceManager.GetString("ERR_MSG_プログラムファイルxの解除を行います", resourceCulture);
            }
        }
        
        /// <summary>
        ///   プログラムファイル[x]は更新されています に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_プログラムファイルxは更新されています {
            get {
                return ResourceManager.GetString("ERR_MSG_プログラムファイルxは更新されています", resourceCulture);
            }
        }
        
        /// <summary>
        ///   プログラムファイルが登録されていません に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_プログラムファイルが登録されていません {
            get {
                return ResourceManager.GetString("ERR_MSG_プログラムファイルが登録されていません", resourceCulture);
            }
        }
        
        /// <summary>
        ///   プログラムファイルの内蔵ROM領域情報の取得に失敗しました に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_プログラムファイルの内蔵ROM領域情報の取得に失敗しました {
            get {
                return ResourceManager.GetString("ERR_MSG_プログラムファイルの内蔵ROM領域情報の取得に失敗しました", resourceCulture);
            }
        }
        
        /// <summary>
        ///   プログラムファイルの登録を続けますか に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_プログラムファイルの登録を続けますか {
            get {
                return ResourceManager.GetString("ERR_MSG_プログラムファイルの登録を続けますか", resourceCulture);
            }
        }
        
        /// <summary>
        ///   プログラムファイルの領域が重複しています に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_プログラムファイルの領域が重複しています {
            get {
                return ResourceManager.GetString("ERR_MSG_プログラムファイルの領域が重複しています", resourceCulture);
            }
        }
        
        /// <summary>
        ///   プログラムファイル登録によりPBT簡易作成は無効化されます に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_プログラムファイル登録によりPBT簡易作成は無効化されます {
            get {
                return ResourceManager.GetString("ERR_MSG_プログラムファイル登録によりPBT簡易作成は無効化されます", resourceCulture);
            }
        }
        
        /// <summary>
        ///   プログラムファイル登録異常_データサイズ に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_プログラムファイル登録異常_データサイズ {
            get {
                return ResourceManager.GetString("ERR_MSG_プログラムファイル登録異常_データサイズ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   プログラムファイル登録異常_データ補完値 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_プログラムファイル登録異常_データ補完値 {
            get {
                return ResourceManager.GetString("ERR_MSG_プログラムファイル登録異常_データ補完値", resourceCulture);
            }
        }
        
        /// <summary>
        ///   プログラムファイル登録異常_ファイル形式 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_プログラムファイル登録異常_ファイル形式 {
            get {
                return ResourceManager.GetString("ERR_MSG_プログラムファイル登録異常_ファイル形式", resourceCulture);
            }
        }
        
        /// <summary>
        ///   プログラムファイル登録異常_終了アドレス に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_プログラムファイル登録異常_終了アドレス {
            get {
                return ResourceManager.GetString("ERR_MSG_プログラムファイル登録異常_終了アドレス", resourceCulture);
            }
        }
        
        /// <summary>
        ///   プログラムファイル登録異常_開始アドレス に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_プログラムファイル登録異常_開始アドレス {
            get {
                return ResourceManager.GetString("ERR_MSG_プログラムファイル登録異常_開始アドレス", resourceCulture);
            }
        }
        
        /// <summary>
        ///   プログラムファイル登録異常_開始アドレス＞終了アドレス に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_プログラムファイル登録異常_開始アドレス_大なり_終了アドレス {
            get {
                return ResourceManager.GetString("ERR_MSG_プログラムファイル登録異常_開始アドレス_大なり_終了アドレス", resourceCulture);
            }
        }
        
        /// <summary>
        ///   プロジェクトの設定が変更されました に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_プロジェクトの設定が変更されました {
            get {
                return ResourceManager.GetString("ERR_MSG_プロジェクトの設定が変更されました", resourceCulture);
            }
        }
        
        /// <summary>
        ///   プロジェクトファイルがありません に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_プロジェクトファイルがありません {
            get {
                return ResourceManager.GetString("ERR_MSG_プロジェクトファイルがありません", resourceCulture);
            }
        }
        
        /// <summary>
        ///   プロジェクトファイルに保存しますか に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_プロジェクトファイルに保存しますか {
            get {
                return ResourceManager.GetString("ERR_MSG_プロジェクトファイルに保存しますか", resourceCulture);
            }
        }
        
        /// <summary>
        ///   プロジェクトファイルの拡張子はPRJとしてください に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_プロジェクトファイルの拡張子はPRJとしてください {
            get {
                return ResourceManager.GetString("ERR_MSG_プロジェクトファイルの拡張子はPRJとしてください", resourceCulture);
            }
        }
        
        /// <summary>
        ///   プロジェクトファイルの書き込みに失敗しました に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_プロジェクトファイルの書き込みに失敗しました {
            get {
                return ResourceManager.GetString("ERR_MSG_プロジェクトファイルの書き込みに失敗しました", resourceCulture);
            }
        }
        
        /// <summary>
        ///   プロジェクトファイルの読み込み時エラーが発生しました に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_プロジェクトファイルの読み込み時エラーが発生しました {
            get {
                return ResourceManager.GetString("ERR_MSG_プロジェクトファイルの読み込み時エラーが発生しました", resourceCulture);
            }
        }
        
        /// <summary>
        ///   プロジェクトファイル異常_MCUタイプ に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_プロジェクトファイル異常_MCUタイプ {
            get {
                return ResourceManager.GetString("ERR_MSG_プロジェクトファイル異常_MCUタイプ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   プロジェクト名称が正しくありません に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_プロジェクト名称が正しくありません {
            get {
                return ResourceManager.GetString("ERR_MSG_プロジェクト名称が正しくありません", resourceCulture);
            }
        }
        
        /// <summary>
        ///   プロジェクト名称が空欄です に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_プロジェクト名称が空欄です {
            get {
                return ResourceManager.GetString("ERR_MSG_プロジェクト名称が空欄です", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ブロックの開始終了アドレス単位で指定してください に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_ブロックの開始終了アドレス単位で指定してください {
            get {
                return ResourceManager.GetString("ERR_MSG_ブロックの開始終了アドレス単位で指定してください", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ボーレート設定コマンドの書式を確認してください に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_ボーレート設定コマンドの書式を確認してください {
            get {
                return ResourceManager.GetString("ERR_MSG_ボーレート設定コマンドの書式を確認してください", resourceCulture);
            }
        }
        
        /// <summary>
        ///   マイコングループ名称が未設定です に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_マイコングループ名称が未設定です {
            get {
                return ResourceManager.GetString("ERR_MSG_マイコングループ名称が未設定です", resourceCulture);
            }
        }
        
        /// <summary>
        ///   マイコンファミリ名称が未設定です に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_マイコンファミリ名称が未設定です {
            get {
                return ResourceManager.GetString("ERR_MSG_マイコンファミリ名称が未設定です", resourceCulture);
            }
        }
        
        /// <summary>
        ///   マイコン内蔵ROMの先頭・最終アドレスを指定してください に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_マイコン内蔵ROMの先頭最終アドレスを指定してください {
            get {
                return ResourceManager.GetString("ERR_MSG_マイコン内蔵ROMの先頭最終アドレスを指定してください", resourceCulture);
            }
        }
        
        /// <summary>
        ///   マイコン型名が未設定です に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_マイコン型名が未設定です {
            get {
                return ResourceManager.GetString("ERR_MSG_マイコン型名が未設定です", resourceCulture);
            }
        }
        
        /// <summary>
        ///   メインクロック周波数が[x]～[y] MHzの範囲外の値が設定されています (tmp_clk &lt; I_XIN_Min_MHz) {
        ///    に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_メインクロック周波数がx_yMHzの範囲外の値が設定されています {
            get {
                return ResourceManager.GetString("ERR_MSG_メインクロック周波数がx_yMHzの範囲外の値が設定されています", resourceCulture);
            }
        }
        
        /// <summary>
        ///   メインクロック周波数が未入力です に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_メインクロック周波数が未入力です {
            get {
                return ResourceManager.GetString("ERR_MSG_メインクロック周波数が未入力です", resourceCulture);
            }
        }
        
        /// <summary>
        ///   メインクロック周波数の入力値を確認してください に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_メインクロック周波数の入力値を確認してください {
            get {
                return ResourceManager.GetString("ERR_MSG_メインクロック周波数の入力値を確認してください", resourceCulture);
            }
        }
        
        /// <summary>
        ///   メインクロック逓倍比の入力値を確認してください に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_メインクロック逓倍比の入力値を確認してください {
            get {
                return ResourceManager.GetString("ERR_MSG_メインクロック逓倍比の入力値を確認してください", resourceCulture);
            }
        }
        
        /// <summary>
        ///   よろしいですか に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_よろしいですか {
            get {
                return ResourceManager.GetString("ERR_MSG_よろしいですか", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ワーニング に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_ワーニング {
            get {
                return ResourceManager.GetString("ERR_MSG_ワーニング", resourceCulture);
            }
        }
        
        /// <summary>
        ///   以下の文字は2文字としてカウントされます に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_以下の文字は2文字としてカウントされます {
            get {
                return ResourceManager.GetString("ERR_MSG_以下の文字は2文字としてカウントされます", resourceCulture);
            }
        }
        
        /// <summary>
        ///   使用できる文字は空白・記号・数字・英字の半角文字です に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_使用できる文字は空白_記号_数字_英字の半角文字です {
            get {
                return ResourceManager.GetString("ERR_MSG_使用できる文字は空白_記号_数字_英字の半角文字です", resourceCulture);
            }
        }
        
        /// <summary>
        ///   例 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_例 {
            get {
                return ResourceManager.GetString("ERR_MSG_例", resourceCulture);
            }
        }
        
        /// <summary>
        ///   保存フォルダにアップロードするファイルパスが[x]文字を超えています に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_保存フォルダにアップロードするファイルパスがx文字を超えています {
            get {
                return ResourceManager.GetString("ERR_MSG_保存フォルダにアップロードするファイルパスがx文字を超えています", resourceCulture);
            }
        }
        
        /// <summary>
        ///   保存フォルダにアップロードするファイル名が[x]文字を超えています に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_保存フォルダにアップロードするファイル名がx文字を超えています {
            get {
                return ResourceManager.GetString("ERR_MSG_保存フォルダにアップロードするファイル名がx文字を超えています", resourceCulture);
            }
        }
        
        /// <summary>
        ///   保存フォルダパスが[x]文字以下となるよう保存フォルダを変更してください に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_保存フォルダパスがx文字以下となるよう保存フォルダを変更してください {
            get {
                return ResourceManager.GetString("ERR_MSG_保存フォルダパスがx文字以下となるよう保存フォルダを変更してください", resourceCulture);
            }
        }
        
        /// <summary>
        ///   前回ファイルチェックサム算出時の設定情報の読み込みに失敗しました に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_前回ファイルチェックサム算出時の設定情報の読み込みに失敗しました {
            get {
                return ResourceManager.GetString("ERR_MSG_前回ファイルチェックサム算出時の設定情報の読み込みに失敗しました", resourceCulture);
            }
        }
        
        /// <summary>
        ///   前回ファイルチェックサム算出時の設定情報を読み込みますか に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_前回ファイルチェックサム算出時の設定情報を読み込みますか {
            get {
                return ResourceManager.GetString("ERR_MSG_前回ファイルチェックサム算出時の設定情報を読み込みますか", resourceCulture);
            }
        }
        
        /// <summary>
        ///   同じファイル名のプログラムファイルが既に登録されています に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_同じファイル名のプログラムファイルが既に登録されています {
            get {
                return ResourceManager.GetString("ERR_MSG_同じファイル名のプログラムファイルが既に登録されています", resourceCulture);
            }
        }
        
        /// <summary>
        ///   周辺クロック逓倍比が0に設定されています に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_周辺クロック逓倍比が0に設定されています {
            get {
                return ResourceManager.GetString("ERR_MSG_周辺クロック逓倍比が0に設定されています", resourceCulture);
            }
        }
        
        /// <summary>
        ///   周辺クロック逓倍比の入力値を確認してください に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_周辺クロック逓倍比の入力値を確認してください {
            get {
                return ResourceManager.GetString("ERR_MSG_周辺クロック逓倍比の入力値を確認してください", resourceCulture);
            }
        }
        
        /// <summary>
        ///   実行するPBTファイルの情報取得に失敗しました に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_実行するPBTファイルの情報取得に失敗しました {
            get {
                return ResourceManager.GetString("ERR_MSG_実行するPBTファイルの情報取得に失敗しました", resourceCulture);
            }
        }
        
        /// <summary>
        ///   実行回数が設定範囲外です に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_実行回数が設定範囲外です {
            get {
                return ResourceManager.GetString("ERR_MSG_実行回数が設定範囲外です", resourceCulture);
            }
        }
        
        /// <summary>
        ///   実行回数の入力値を確認してください に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_実行回数の入力値を確認してください {
            get {
                return ResourceManager.GetString("ERR_MSG_実行回数の入力値を確認してください", resourceCulture);
            }
        }
        
        /// <summary>
        ///   実行回数を入力してください に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_実行回数を入力してください {
            get {
                return ResourceManager.GetString("ERR_MSG_実行回数を入力してください", resourceCulture);
            }
        }
        
        /// <summary>
        ///   接続エラー に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_接続エラー {
            get {
                return ResourceManager.GetString("ERR_MSG_接続エラー", resourceCulture);
            }
        }
        
        /// <summary>
        ///   接続タイムアウトエラー に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_接続タイムアウトエラー {
            get {
                return ResourceManager.GetString("ERR_MSG_接続タイムアウトエラー", resourceCulture);
            }
        }
        
        /// <summary>
        ///   文字コードが判別出来ませんでした に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_文字コードが判別出来ませんでした {
            get {
                return ResourceManager.GetString("ERR_MSG_文字コードが判別出来ませんでした", resourceCulture);
            }
        }
        
        /// <summary>
        ///   最新版ソフトウェアが存在します に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_最新版ソフトウェアが存在します {
            get {
                return ResourceManager.GetString("ERR_MSG_最新版ソフトウェアが存在します", resourceCulture);
            }
        }
        
        /// <summary>
        ///   最新版ソフトウェアに更新してください に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_最新版ソフトウェアに更新してください {
            get {
                return ResourceManager.GetString("ERR_MSG_最新版ソフトウェアに更新してください", resourceCulture);
            }
        }
        
        /// <summary>
        ///   最新版ソフトウェアをダウンロードしますか に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_最新版ソフトウェアをダウンロードしますか {
            get {
                return ResourceManager.GetString("ERR_MSG_最新版ソフトウェアをダウンロードしますか", resourceCulture);
            }
        }
        
        /// <summary>
        ///   未対応のコマンドです に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_未対応のコマンドです {
            get {
                return ResourceManager.GetString("ERR_MSG_未対応のコマンドです", resourceCulture);
            }
        }
        
        /// <summary>
        ///   次の文字はファイル名に使用できません に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_次の文字はファイル名に使用できません {
            get {
                return ResourceManager.GetString("ERR_MSG_次の文字はファイル名に使用できません", resourceCulture);
            }
        }
        
        /// <summary>
        ///   現在のファームウェアは本アプリで使用できません に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_現在のファームウェアは本アプリで使用できません {
            get {
                return ResourceManager.GetString("ERR_MSG_現在のファームウェアは本アプリで使用できません", resourceCulture);
            }
        }
        
        /// <summary>
        ///   登録するPBTファイルのデータサイズが登録可能なデータサイズ[x]KBを超えているため登録できません に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_登録するPBTファイルのデータサイズが登録可能なデータサイズ_xKB_を超えているため登録できません {
            get {
                return ResourceManager.GetString("ERR_MSG_登録するPBTファイルのデータサイズが登録可能なデータサイズ_xKB_を超えているため登録できません", resourceCulture);
            }
        }
        
        /// <summary>
        ///   登録するプログラムファイルにオプション設定メモリ領域が含まれているため登録できません に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_登録するプログラムファイルにオプション設定メモリ領域が含まれているため登録できません {
            get {
                return ResourceManager.GetString("ERR_MSG_登録するプログラムファイルにオプション設定メモリ領域が含まれているため登録できません", resourceCulture);
            }
        }
        
        /// <summary>
        ///   登録するプログラムファイルにマイコン内蔵ROMの範囲外の領域が含まれているため登録できません に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_登録するプログラムファイルにマイコン内蔵ROMの範囲外の領域が含まれているため登録できません {
            get {
                return ResourceManager.GetString("ERR_MSG_登録するプログラムファイルにマイコン内蔵ROMの範囲外の領域が含まれているため登録できません", resourceCulture);
            }
        }
        
        /// <summary>
        ///   登録するプログラムファイルにマイコン内蔵ROMの複数の領域が含まれているため登録できません に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_登録するプログラムファイルにマイコン内蔵ROMの複数の領域が含まれているため登録できません {
            get {
                return ResourceManager.GetString("ERR_MSG_登録するプログラムファイルにマイコン内蔵ROMの複数の領域が含まれているため登録できません", resourceCulture);
            }
        }
        
        /// <summary>
        ///   登録するプログラムファイルにマイコン内蔵ROMの領域が含まれていないため登録できません に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_登録するプログラムファイルにマイコン内蔵ROMの領域が含まれていないため登録できません {
            get {
                return ResourceManager.GetString("ERR_MSG_登録するプログラムファイルにマイコン内蔵ROMの領域が含まれていないため登録できません", resourceCulture);
            }
        }
        
        /// <summary>
        ///   登録するプログラムファイルにマイコン内蔵ROMの領域が含まれていません に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_登録するプログラムファイルにマイコン内蔵ROMの領域が含まれていません {
            get {
                return ResourceManager.GetString("ERR_MSG_登録するプログラムファイルにマイコン内蔵ROMの領域が含まれていません", resourceCulture);
            }
        }
        
        /// <summary>
        ///   登録するプログラムファイルのデータサイズが登録可能なデータサイズ[x]MBを超えているため登録できません に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_登録するプログラムファイルのデータサイズが登録可能なデータサイズ_xMB_を超えているため登録できません {
            get {
                return ResourceManager.GetString("ERR_MSG_登録するプログラムファイルのデータサイズが登録可能なデータサイズ_xMB_を超えているため登録できません", resourceCulture);
            }
        }
        
        /// <summary>
        ///   登録するプログラムファイルの終了アドレスがブロック終了アドレスではないため登録できません に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_登録するプログラムファイルの終了アドレスがブロック終了アドレスではないため登録できません {
            get {
                return ResourceManager.GetString("ERR_MSG_登録するプログラムファイルの終了アドレスがブロック終了アドレスではないため登録できません", resourceCulture);
            }
        }
        
        /// <summary>
        ///   登録するプログラムファイルの終了アドレスが登録範囲外のため登録できません に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_登録するプログラムファイルの終了アドレスが登録範囲外のため登録できません {
            get {
                return ResourceManager.GetString("ERR_MSG_登録するプログラムファイルの終了アドレスが登録範囲外のため登録できません", resourceCulture);
            }
        }
        
        /// <summary>
        ///   登録するプログラムファイルの開始アドレスがブロック開始アドレスではないため登録できません に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_登録するプログラムファイルの開始アドレスがブロック開始アドレスではないため登録できません {
            get {
                return ResourceManager.GetString("ERR_MSG_登録するプログラムファイルの開始アドレスがブロック開始アドレスではないため登録できません", resourceCulture);
            }
        }
        
        /// <summary>
        ///   登録するプログラムファイルの開始アドレスが登録範囲外のため登録できません に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_登録するプログラムファイルの開始アドレスが登録範囲外のため登録できません {
            get {
                return ResourceManager.GetString("ERR_MSG_登録するプログラムファイルの開始アドレスが登録範囲外のため登録できません", resourceCulture);
            }
        }
        
        /// <summary>
        ///   登録するプログラムファイルの開始終了アドレスが領域の開始終了アドレスではないため登録できません に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_登録するプログラムファイルの開始終了アドレスが領域の開始終了アドレスではないため登録できません {
            get {
                return ResourceManager.GetString("ERR_MSG_登録するプログラムファイルの開始終了アドレスが領域の開始終了アドレスではないため登録できません", resourceCulture);
            }
        }
        
        /// <summary>
        ///   登録するプログラムファイルの領域が登録済みプログラムファイルの領域設定と重複しているため登録できません に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_登録するプログラムファイルの領域が登録済みプログラムファイルの領域設定と重複しているため登録できません {
            get {
                return ResourceManager.GetString("ERR_MSG_登録するプログラムファイルの領域が登録済みプログラムファイルの領域設定と重複しているため登録できません", resourceCulture);
            }
        }
        
        /// <summary>
        ///   確認 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_確認 {
            get {
                return ResourceManager.GetString("ERR_MSG_確認", resourceCulture);
            }
        }
        
        /// <summary>
        ///   終了アドレスの入力値を確認してください に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_終了アドレスの入力値を確認してください {
            get {
                return ResourceManager.GetString("ERR_MSG_終了アドレスの入力値を確認してください", resourceCulture);
            }
        }
        
        /// <summary>
        ///   終了アドレスを入力してください に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_終了アドレスを入力してください {
            get {
                return ResourceManager.GetString("ERR_MSG_終了アドレスを入力してください", resourceCulture);
            }
        }
        
        /// <summary>
        ///   終了アドレスを選択してください に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_終了アドレスを選択してください {
            get {
                return ResourceManager.GetString("ERR_MSG_終了アドレスを選択してください", resourceCulture);
            }
        }
        
        /// <summary>
        ///   表示できるLOGファイルがありません に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_表示できるLOGファイルがありません {
            get {
                return ResourceManager.GetString("ERR_MSG_表示できるLOGファイルがありません", resourceCulture);
            }
        }
        
        /// <summary>
        ///   表示間隔が設定範囲外です に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_表示間隔が設定範囲外です {
            get {
                return ResourceManager.GetString("ERR_MSG_表示間隔が設定範囲外です", resourceCulture);
            }
        }
        
        /// <summary>
        ///   表示間隔を入力してください に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_表示間隔を入力してください {
            get {
                return ResourceManager.GetString("ERR_MSG_表示間隔を入力してください", resourceCulture);
            }
        }
        
        /// <summary>
        ///   設定ファイルの書き込みに失敗しました に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_設定ファイルの書き込みに失敗しました {
            get {
                return ResourceManager.GetString("ERR_MSG_設定ファイルの書き込みに失敗しました", resourceCulture);
            }
        }
        
        /// <summary>
        ///   設定ファイルの読み込み時エラーが発生しました に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_設定ファイルの読み込み時エラーが発生しました {
            get {
                return ResourceManager.GetString("ERR_MSG_設定ファイルの読み込み時エラーが発生しました", resourceCulture);
            }
        }
        
        /// <summary>
        ///   詳細 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_詳細 {
            get {
                return ResourceManager.GetString("ERR_MSG_詳細", resourceCulture);
            }
        }
        
        /// <summary>
        ///   読み出しファイルが未入力です に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_読み出しファイルが未入力です {
            get {
                return ResourceManager.GetString("ERR_MSG_読み出しファイルが未入力です", resourceCulture);
            }
        }
        
        /// <summary>
        ///   読み出しファイルの拡張子はHXWとしてください に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_読み出しファイルの拡張子はHXWとしてください {
            get {
                return ResourceManager.GetString("ERR_MSG_読み出しファイルの拡張子はHXWとしてください", resourceCulture);
            }
        }
        
        /// <summary>
        ///   読み出しファイル名が[x]文字を超えています に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_読み出しファイル名がx文字を超えています {
            get {
                return ResourceManager.GetString("ERR_MSG_読み出しファイル名がx文字を超えています", resourceCulture);
            }
        }
        
        /// <summary>
        ///   読み出しファイル名が有効ではありません に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_読み出しファイル名が有効ではありません {
            get {
                return ResourceManager.GetString("ERR_MSG_読み出しファイル名が有効ではありません", resourceCulture);
            }
        }
        
        /// <summary>
        ///   読み出しファイル名が正しくありません に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_読み出しファイル名が正しくありません {
            get {
                return ResourceManager.GetString("ERR_MSG_読み出しファイル名が正しくありません", resourceCulture);
            }
        }
        
        /// <summary>
        ///   読み出しファイル名にファイル名に使用できない文字が含まれています に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_読み出しファイル名にファイル名に使用できない文字が含まれています {
            get {
                return ResourceManager.GetString("ERR_MSG_読み出しファイル名にファイル名に使用できない文字が含まれています", resourceCulture);
            }
        }
        
        /// <summary>
        ///   読み出し範囲が開始アドレス＞終了アドレスの値が入力されています に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_読み出し範囲が開始アドレス_大なり_終了アドレスの値が入力されています {
            get {
                return ResourceManager.GetString("ERR_MSG_読み出し範囲が開始アドレス_大なり_終了アドレスの値が入力されています", resourceCulture);
            }
        }
        
        /// <summary>
        ///   読み出し範囲終了アドレスが未入力です に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_読み出し範囲終了アドレスが未入力です {
            get {
                return ResourceManager.GetString("ERR_MSG_読み出し範囲終了アドレスが未入力です", resourceCulture);
            }
        }
        
        /// <summary>
        ///   読み出し範囲終了アドレスの入力値を確認してください に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_読み出し範囲終了アドレスの入力値を確認してください {
            get {
                return ResourceManager.GetString("ERR_MSG_読み出し範囲終了アドレスの入力値を確認してください", resourceCulture);
            }
        }
        
        /// <summary>
        ///   読み出し範囲開始アドレスが未入力です に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_読み出し範囲開始アドレスが未入力です {
            get {
                return ResourceManager.GetString("ERR_MSG_読み出し範囲開始アドレスが未入力です", resourceCulture);
            }
        }
        
        /// <summary>
        ///   読み出し範囲開始アドレスの入力値を確認してください に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_読み出し範囲開始アドレスの入力値を確認してください {
            get {
                return ResourceManager.GetString("ERR_MSG_読み出し範囲開始アドレスの入力値を確認してください", resourceCulture);
            }
        }
        
        /// <summary>
        ///   進捗 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_進捗 {
            get {
                return ResourceManager.GetString("ERR_MSG_進捗", resourceCulture);
            }
        }
        
        /// <summary>
        ///   適合するファームウェアを選択してください に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_適合するファームウェアを選択してください {
            get {
                return ResourceManager.GetString("ERR_MSG_適合するファームウェアを選択してください", resourceCulture);
            }
        }
        
        /// <summary>
        ///   開始アドレス＞終了アドレスの値が入力されています に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_開始アドレス_大なり_終了アドレスの値が入力されています {
            get {
                return ResourceManager.GetString("ERR_MSG_開始アドレス_大なり_終了アドレスの値が入力されています", resourceCulture);
            }
        }
        
        /// <summary>
        ///   開始アドレス＞終了アドレスの値が選択されています に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_開始アドレス_大なり_終了アドレスの値が選択されています {
            get {
                return ResourceManager.GetString("ERR_MSG_開始アドレス_大なり_終了アドレスの値が選択されています", resourceCulture);
            }
        }
        
        /// <summary>
        ///   開始アドレスの入力値を確認してください に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_開始アドレスの入力値を確認してください {
            get {
                return ResourceManager.GetString("ERR_MSG_開始アドレスの入力値を確認してください", resourceCulture);
            }
        }
        
        /// <summary>
        ///   開始アドレスを入力してください に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_開始アドレスを入力してください {
            get {
                return ResourceManager.GetString("ERR_MSG_開始アドレスを入力してください", resourceCulture);
            }
        }
        
        /// <summary>
        ///   開始アドレスを選択してください に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_開始アドレスを選択してください {
            get {
                return ResourceManager.GetString("ERR_MSG_開始アドレスを選択してください", resourceCulture);
            }
        }
        
        /// <summary>
        ///   領域を選択してください に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ERR_MSG_領域を選択してください {
            get {
                return ResourceManager.GetString("ERR_MSG_領域を選択してください", resourceCulture);
            }
        }
        
        /// <summary>
        ///   {0}ブロック(サイズ {1}B) に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_Xブロックサイズ_XB {
            get {
                return ResourceManager.GetString("MSG_Xブロックサイズ_XB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ブロックサイズ：{0}B に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_ブロックサイズ_XB {
            get {
                return ResourceManager.GetString("MSG_ブロックサイズ_XB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ブロック単位で開始・終了アドレスを設定してください に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_ブロック単位で開始終了アドレスを設定してください {
            get {
                return ResourceManager.GetString("MSG_ブロック単位で開始終了アドレスを設定してください", resourceCulture);
            }
        }
        
        /// <summary>
        ///   (Bitmap 型) のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap up_15pixel {
            get {
                object obj = ResourceManager.GetObject("up_15pixel", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
