/*
 * Locates protocol plugin DLLs in a folder under the program's base directory and loads each one
 * as an assembly, decrypting it first unless the NonEncrypt setting has a value. It then creates
 * an instance of every public concrete class whose direct base class is named DiscoveryPlugin. The
 * instances live in one list: LoadProtocolPluginDLL fills it once, the list and GUI methods look
 * plugins up in it by PluginID, and UnLoadProtocolPluginDLL disposes them and empties it so a
 * later load can run. Dispose unloads and then sets a flag that makes every other member fail.
 * Failures are logged with a LocalErrorCode number naming the stage.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Reflection;
using System.IO;
using System.Text;
using System.Security.Cryptography;
using DORLELIO.ProjectorManagerCommon;
using DORLELIO.ProtocolPluginPlatform;
using System.Configuration;

namespace DORLELIO.ProjectorManagerEngine
{
    /// <summary>
    /// プロトコルプラグインのロード・発見プラグインの生成
    /// </summary>
    public class ProtocolPluginManager : IDisposable
    {
        #region private宣言

        /// <summary>
        /// プロトコルプラグインを入れたフォルダ名
        /// </summary>
        private const string SETTING_PLUGIN_LIST_FOLDER = "PluginFolderName";

        /// <summary>
        /// Application Configurationの設定ファイル名
        /// </summary>
        private const string PLUGIN_LIST_FILE_NAME = "plugin";

        /// <summary>
        /// Application Configurationの暗号化の設定
        /// </summary>
        private const string SETTING_ENCRYPTION = "NonEncrypt";

        /// <summary>
        /// DiscoveryPlugin一覧
        /// </summary>
        private List<DiscoveryPlugin> m_ProtocolPluginList;

        /// <summary>
        /// 破棄済みフラグ
        /// </summary>
        protected bool m_bDisposed;

        #endregion

        #region 暗号化用

        /// <summary>
        /// 共通鍵
        /// </summary>
        private byte[] m_key
            = { 
                  0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 
                  0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 
                  0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 
                  0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00
              };

        /// <summary>
        /// 初期化設定ベクトル
        /// </summary>
        private byte[] m_iv
            = {
                  0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 
                  0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
              };

        #endregion
        #region エラー定義

        /// <summary>
        /// ハンドル可能なエラーの列挙子 24000- 24999
        /// </summary>
        private enum LocalErrorCode
        {
            /// <summary>
            /// ベースID
            /// </summary>
            ERRNO_BASE = 24000,

            /// <summary>
            /// 不明なエラー(初期化処理失敗のため)
            /// </summary>
            ERRNO_UNKNOWN = 24001,

            /// <summary>
            /// オブジェクトリソース待ち状態中に
            /// このオブジェクトが破壊されました
            /// </summary>
            ERROR_OBJECTDISPOSEDEXCEPTION = 24002,

            #region プラグインロードエラー

            /// <summary>
            /// 各プラグインロードエラー用のベースエラーID
            /// </summary>
            ERRNO_LOADPLUGIN_BASE = 24100,

            /// <summary>
            /// プラグインファイルのパス取得エラー
            /// </summary>
            ERRNO_LOADPLUGIN_FINDPATH,

            /// <summary>
            /// 暗号化のファイルを復号化するエラー
            /// </summary>
            ERRNO_LOADPLUGIN_DECRYPT,

            /// <summary>
            /// 復号化プラグインを実行ファイルに変換するエラー
            /// </summary>
            ERRNO_LOADPLUGIN_LOADASM,

            /// <summary>
            /// プラグインのメインクラスが見つからない
            /// </summary>
            ERRNO_LOADPLUGIN_FINDCLASS,

            /// <summary>
            /// プラグインのメインクラスのインスタンスの作成失敗
            /// </summary>
            ERRNO_LOADPLUGIN_CRATEINST,

            /// <summary>
            /// プラグインファイルが見つかりません
            /// </summary>
            ERRNO_LOADPLUGIN_PLUGINFILE_NOTFOUND,

            /// <summary>
            /// プラグインファイルのあるフォルダが見つかりません
            /// </summary>
            ERRNO_LOADPLUGIN_PLUGINDIR_NOTFOUND,

            #endregion

            #region その他のエラー

            /// <summary>
            /// その他の一般エラー用のベースエラーID
            /// </summary>
            ERRNO_OTHERERR_BASE = 24200,

            /// <summary>
            /// UnLoadProtocolPluginDLLエラー
            /// </summary>
            ERRNO_OTHERERR_UNLOADPLUGIN_ERR,

            /// <summary>
            /// GetProtocolPluginListエラー
            /// </summary>
            ERRNO_OTHERERR_GETPLUGINLIST_ERR,

            /// <summary>
            /// CreateProtocolSettingControlエラー
            /// </summary>
            ERRNO_OTHERERR_PROTOCOL_SETTING_ERR,
            
            /// <summary>
            /// CreateDiscoverySettingFormエラー
            /// </summary>
            ERRNO_OTHERERR_DISCOVERY_SETTING_ERR,

            #endregion
            /// <summary>
            /// 最大値
            /// </summary>
            ERRNO_LAST = 24999
        }

        #endregion
        #region ログファイル出力設定

        /// <summary>
        /// Static, so one logger is shared by every instance; the numeric codes it writes are
        /// LocalErrorCode values cast to int, for example ERRNO_LOADPLUGIN_DECRYPT is 24102 because
        /// it is the second member after ERRNO_LOADPLUGIN_BASE = 24100.
        /// </summary>
        [field: NonSerialized()]
        private static ILog m_logger = LogManager.GetLogger();

        #endregion


        /// <summary>
        /// ProtocolPluginManagerのインスタンスを生成する
        /// </summary>
        internal ProtocolPluginManager()
        {
            // The list starts empty, so the first LoadProtocolPluginDLL call does the real
            // loading.
            m_logger.Info("Begin");

            // プロトコルプラグイン一覧初期化
            this.m_ProtocolPluginList = new List<DiscoveryPlugin>();

            m_logger.Info("End");
        }


        #region プロトコルプラグインロード
        /// <summary>
        /// プロトコルプラグインDLLをロードする
        /// </summary>
        internal void LoadProtocolPluginDLL()
        {
            // errorCode is advanced at each stage so that whichever catch block runs logs the
            // number of the stage in progress; it starts as ERRNO_UNKNOWN (24001) for failures
            // before the first stage.
            LocalErrorCode errorCode = LocalErrorCode.ERRNO_UNKNOWN;

            try
            {
                m_logger.Info("Begin");

                // A disposed manager throws ObjectDisposedException here, which the general
                // handler at the end wraps in a PluginException.
                ThrowExceptionIfDisposed();

                // ロード済みの可能性があるならロードしない
                if (this.m_ProtocolPluginList.Count > 0)
                {
                    // A non-empty list is taken as already loaded, so repeated calls do nothing;
                    // plugins added before a file failed on an earlier call also stay in the list
                    // and stop a retry here until UnLoadProtocolPluginDLL clears it.
                    return;
                }
                
                ThrowExceptionIfDisposed();
                // プラグインファイルの場所及びパス名
                errorCode = LocalErrorCode.ERRNO_LOADPLUGIN_FINDPATH;
                string pluginDirPath = string.Empty;
                // The folder setting is resolved against the program's folder, whatever the
                // working directory.
                string procDirFile = ConfigurationManager.AppSettings[SETTING_PLUGIN_LIST_FOLDER];
                // A missing or empty PluginFolderName setting falls back to a folder named plugin;
                // either name is joined to the base directory, and an absolute path in the setting
                // replaces the base directory, as Path.Combine does.
                if (string.IsNullOrEmpty(procDirFile))
                {
                    pluginDirPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, PLUGIN_LIST_FILE_NAME);
                }
                else
                {
                    pluginDirPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory,procDirFile);
                }

                // A missing folder is an error rather than an empty result: control goes to the
                // else branch, which throws PluginFileNotFoundException.
                if (Directory.Exists(pluginDirPath))
                {
                    DirectoryInfo directory = new DirectoryInfo(pluginDirPath + ".");

                    m_logger.Info("Decryption Begin");

                    // 該当のディレクトリから、"*.dll"ファイルを検索
                    foreach (FileInfo fileInfo in directory.GetFiles("*.dll"))
                    {
                        Assembly reflectionAssembly = null;

                        // DLLファイルの複合化を行います
                        try
                        {
                            // 複合化を使用するフラグ
                            string strEncndition = ConfigurationManager.AppSettings[SETTING_ENCRYPTION];
                            // Decryption is the default: files are decrypted only when the
                            // NonEncrypt setting is missing or empty, and any non-empty value,
                            // whatever its text, loads each DLL as plain with Assembly.LoadFile.
                            if (string.IsNullOrEmpty(strEncndition))
                            {
                                reflectionAssembly = Decryption(fileInfo.FullName);
                            }
                            else
                            {
                                reflectionAssembly = Assembly.LoadFile(fileInfo.FullName);
                            }

                        }
                        catch (Exception Ex)
                        {
                            m_logger.Error(((int)errorCode).ToString() + " - FileName:[" + fileInfo.ToString() + "]", Ex);
                            // One unreadable DLL ends the whole load: the remaining files are not
                            // tried and the failure reaches the caller as PluginDecryptException.
                            throw new PluginDecryptException(Ex);
                        }

                        try
                        {
                            #region プロトコルプラグインをインスタンス

                            errorCode = LocalErrorCode.ERRNO_LOADPLUGIN_FINDCLASS;

                            // A DLL with no matching class adds nothing and raises no error by
                            // itself; a type that cannot be loaded makes GetTypes throw, which the
                            // catch below reports as PluginLoadClassException.
                            foreach (Type currType in reflectionAssembly.GetTypes())
                            {

                                #region 各プロトコルプラグインのメインクラスをインスタンス化
                                // DiscoveryPluginの定義クラスを見つける
                                if (currType.IsClass && currType.IsPublic && !currType.IsAbstract
                                    && string.Compare(currType.BaseType.Name, "DiscoveryPlugin") == 0)
                                {

                                    // The match compares only the simple name of the direct base
                                    // type, so a class deriving from DiscoveryPlugin through an
                                    // intermediate class is skipped, and a same-named base from
                                    // another namespace passes the test but then fails the cast
                                    // below.
                                    errorCode = LocalErrorCode.ERRNO_LOADPLUGIN_CRATEINST;

                                    // Activator.CreateInstance needs a public parameterless
                                    // constructor; a class without one, or one whose constructor
                                    // throws, ends the load through the catch below.
                                    DiscoveryPlugin discoverPlugin = (DiscoveryPlugin)Activator
                                                                    .CreateInstance(currType);

                                    // IDチェック
                                    bool bFind = false;
                                    // IDs must be unique across all loaded DLLs: the first plugin
                                    // with a given PluginID is kept, and a later one with the same
                                    // ID, from this or another file, is disposed and dropped. For
                                    // example, if two files each define a plugin with ID 5, only
                                    // the one enumerated first stays.
                                    foreach (DiscoveryPlugin plugin in m_ProtocolPluginList)
                                    {
                                        if (plugin.PluginID == discoverPlugin.PluginID)
                                        {
                                            bFind = true;
                                            break;
                                        }
                                    }
                                    // 見つからなかったらリストに追加する
                                    // 見つかったらインスタンスは不要になるので破棄
                                    if (!bFind)
                                    {
                                        m_ProtocolPluginList.Add(discoverPlugin);
                                    }
                                    else
                                    {
                                        discoverPlugin.Dispose();
                                    }
                                }
                                #endregion 各プロトコルプラグインのメインクラスをインスタンス化
                            }

                            #endregion プロトコルプラグインをインスタンス
                        }
                        // それ以外のエラー
                        catch (Exception Ex)
                        {
                            m_logger.Error(((int)errorCode).ToString(), Ex);
                            throw new PluginLoadClassException(Ex);
                        }
                    }
                    // プロトコルプラグインのファイルが見つからない
                    if (m_ProtocolPluginList.Count == 0)
                    {
                        // The folder exists but yielded no plugin instance, for example it holds
                        // no DLLs or only DLLs without a matching class, so this is reported with
                        // the same exception type as a missing folder.
                        errorCode = LocalErrorCode.ERRNO_LOADPLUGIN_PLUGINFILE_NOTFOUND;
                        throw new PluginFileNotFoundException();
                    }
                    m_logger.Info("Decryption End");
                }
                // プラグインファイルフォルダが見つからない
                else
                {
                    errorCode = LocalErrorCode.ERRNO_LOADPLUGIN_PLUGINDIR_NOTFOUND;
                    throw new PluginFileNotFoundException();
                }

                m_logger.Info("End");
            }
            catch (PluginException)
            {
                // Exceptions of type PluginException are rethrown unchanged rather than wrapped
                // again.
                throw;
            }
            // プラグイン以外のすべての予期できないエラー
            catch (Exception Ex)
            {
                m_logger.Error(((int)errorCode).ToString(), Ex);
                // Anything else, including ObjectDisposedException from the disposed check, is
                // logged with the current stage number and wrapped in PluginException.
                throw new PluginException(Ex);
            }

        }
        #endregion

        #region プロトコルプラグインアンロード
        /// <summary>
        /// プロトコルプラグインDLLをアンロードする
        /// </summary>
        internal void UnLoadProtocolPluginDLL()
        {
            // An empty list is fine and only gets cleared; after this returns,
            // LoadProtocolPluginDLL sees a count of zero and loads again.
            LocalErrorCode errorCode = LocalErrorCode.ERRNO_OTHERERR_UNLOADPLUGIN_ERR;
            try
            {
                m_logger.Info("Begin");

                ThrowExceptionIfDisposed();

                // プロトコルプラグインオブジェクトのDisposeを呼び出す
                foreach (DiscoveryPlugin pluginInfo in m_ProtocolPluginList)
                {
                    try
                    {
                        // A failing Dispose is logged as 24201 and skipped, so the remaining
                        // plugins are still disposed.
                        pluginInfo.Dispose();
                    }
                    // 個々のDisposeの失敗が
                    // List::Clearの実行に影響しないように
                    // 切り分ける
                    catch (Exception Ex)
                    {
                        m_logger.Error(((int)errorCode).ToString(), Ex);
                        
                    }
                }
                // プロトコルプラグイン情報をクリア
                m_ProtocolPluginList.Clear();

                m_logger.Info("End");
            }
            catch (Exception Ex)
            {
                // Failures outside the per-plugin catch, such as the disposed check, are logged
                // and wrapped in PluginException.
                m_logger.Error(((int)errorCode).ToString(), Ex);
                throw new PluginException(Ex);
            }
        }
        #endregion
        
        #region 各プラグイン取得

        /// <summary>
        /// ロード済みのDiscoveryPlugin一覧のコピーを取得する
        /// </summary>
        internal List<DiscoveryPlugin> GetDiscoveryPluginList()
        {
            ThrowExceptionIfDisposed();

            // A new list over the same plugin objects: callers may add or remove entries without
            // changing the manager's list, but the plugins themselves are shared and
            // UnLoadProtocolPluginDLL will dispose them.
            return new List<DiscoveryPlugin>(this.m_ProtocolPluginList);
        }
        #endregion

        #region GUI取得関連
        /// <summary>
        /// 登録済プラグインの情報リストを取得する
        /// </summary>
        /// <returns></returns>
        public List<PluginInfoForUI> GetProtocolPluginList()
        {
            try
            {
                m_logger.Info("Begin");

                ThrowExceptionIfDisposed();

                // Built fresh on each call, in load order; an empty list comes back when nothing
                // is loaded.
                List<PluginInfoForUI> protocolPluginList = new List<PluginInfoForUI>();
                foreach (DiscoveryPlugin discoverPlugin in m_ProtocolPluginList)
                {
                    // PluginID is turned into its string form here, while the GUI factory methods
                    // below take it as an int.
                    PluginInfoForUI info = new PluginInfoForUI(discoverPlugin.PluginID.ToString(),
                                                        discoverPlugin.PluginName,
                                                        discoverPlugin.PluginVersion);
                    protocolPluginList.Add(info);
                }

                m_logger.Info("End");

                return protocolPluginList;
            }
            catch (Exception Ex)
            {
                m_logger.Error(((int)LocalErrorCode.ERRNO_OTHERERR_GETPLUGINLIST_ERR).ToString(), Ex);
                // Logged as 24202 and rethrown as is, not wrapped, unlike the load and unload
                // methods.
                throw;
            }
        }

        /// <summary>
        /// 登録済のプロトコルプラグインの設定用のGUIを返されます
        /// </summary>
        /// <param name="pluginID">指定プラグインID</param>
        /// <param name="projInfoID">指定プロジェクタ情報ID</param>
        /// <returns>UserControlに継承されるプロトコルプラグインの設定用GUI</returns>
        public ProtocolSettingControl CreateProtocolSettingControl(ref int pluginID, string projInfoID)
        {
            try
            {
                m_logger.Info("Begin");
                ThrowExceptionIfDisposed();

                ProtocolSettingControl datasetGUI = null;

                // 対象プロジェクタ情報を取得
                using (ProjectorInfoManager infoManager = ProjectorInfoManager.GetProInfoManager())
                {
                    // The ProjectorInfoManager from GetProInfoManager is disposed by the using
                    // block once the search ends.
                    List<ProjectorInfoUpdater> projInfoList = infoManager.GetProjectorList();

                    foreach (ProjectorInfoUpdater projInfo in projInfoList)
                    {
                        // Projector IDs are matched exactly and case-sensitively; the outer loop
                        // has no break, so if several entries shared an ID the last match would
                        // set the result.
                        if (string.Compare(projInfoID, projInfo.ProjectorID) == 0)
                        {
                            // A pluginID of 0 means use the plugin stored on the projector; any
                            // other value overrides it. For example, pluginID 0 with a projector
                            // whose PluginID is 3 looks for plugin 3, and on a match pluginID
                            // becomes 3 for the caller.
                            int usePluginID = (pluginID == 0) ? projInfo.PluginID : pluginID;
                            foreach (DiscoveryPlugin disco in m_ProtocolPluginList)
                            {
                                if (disco.PluginID == usePluginID)
                                {
                                    datasetGUI = disco.CreateProtocolSettingControl(projInfo);
                                    // pluginID is written back only when a plugin was found, so on
                                    // no match the caller's value, even 0, stays unchanged.
                                    pluginID = usePluginID;
                                    break;
                                }
                            }
                        }
                    }
                }

                m_logger.Info("End");
                
                // Null when no projector has projInfoID or no loaded plugin has the chosen ID.
                return datasetGUI;
            }
            catch (Exception Ex)
            {
                m_logger.Error(((int)LocalErrorCode.ERRNO_OTHERERR_PROTOCOL_SETTING_ERR).ToString(), Ex);
                // Logged as 24203 and rethrown unchanged.
                throw;
            }
        }

        /// <summary>
        /// 登録済のプロトコルプラグインの探索設定用のGUIを返されます
        /// </summary>
        /// <param name="pluginID">指定プラグインID</param>
        /// <returns>プロトコルプラグインの探索設定用Form</returns>
        public Form CreateDiscoverySettingForm(int pluginID)
        {
            try
            {
                m_logger.Info("Begin");
                ThrowExceptionIfDisposed();

                Form datasetGUI = null;

                foreach (DiscoveryPlugin disco in m_ProtocolPluginList)
                {
                    // The loop has no break, but loading drops duplicate IDs, so at most one
                    // plugin can match.
                    if (disco.PluginID == pluginID)
                    {
                        datasetGUI = disco.CreateDiscoverySettingForm();
                    }
                }

                m_logger.Info("End");

                // Null when no loaded plugin has pluginID, including when nothing is loaded.
                return datasetGUI;
            }
            catch (Exception Ex)
            {
                m_logger.Error(((int)LocalErrorCode.ERRNO_OTHERERR_DISCOVERY_SETTING_ERR).ToString(), Ex);
                throw;
            }
        }
        #endregion

        #region privateメソッド
        /// <summary>
        /// 暗号化されたプロトコルプラグインDLLを
        /// 複合化する
        /// </summary>
        private Assembly Decryption(String inFile)
        {
            ThrowExceptionIfDisposed();

            LocalErrorCode errorCode = LocalErrorCode.ERRNO_LOADPLUGIN_DECRYPT;

            // Rijndael with its default settings (128-bit block, CBC mode, PKCS7 padding) decrypts
            // with m_key and m_iv; the file holds the encryption of Base64 text, not of the raw
            // DLL bytes.
            RijndaelManaged rijndael = new RijndaelManaged();

            ICryptoTransform decryptor = null;
            CryptoStream cryptStream = null;
            FileStream fileStream = null;
            StreamReader streamReader = null;
            BinaryWriter binWriter = null;

            try
            {
                m_logger.Info("Begin");

                fileStream = new FileStream(inFile,
                        FileMode.Open, FileAccess.Read);

                // ICryptoTransformオブジェクトを作成
                decryptor = rijndael.CreateDecryptor(m_key, m_iv);

                // CryptoStreamの作成
                cryptStream = new CryptoStream(fileStream, decryptor, CryptoStreamMode.Read);

                // The decrypted bytes are read as text in Encoding.Default and must form a valid
                // Base64 string, otherwise Convert.FromBase64String throws FormatException and the
                // load fails.
                streamReader = new StreamReader(cryptStream, System.Text.Encoding.Default);
                binWriter = new BinaryWriter(new MemoryStream());

                // 復号化されたデータを取得
                String decryStr = streamReader.ReadToEnd();

                // 文字列をBase64データにデコードし、モジュール情報を取得
                byte[] assemblies = Convert.FromBase64String(decryStr);

                // メモリに書き込む
                binWriter.Write(assemblies, 0, assemblies.Length);

                // The stage code moves from 24102 to 24103 here so a log entry separates a bad
                // file from bytes that are not a loadable assembly.
                errorCode = LocalErrorCode.ERRNO_LOADPLUGIN_LOADASM;

                // プラグインファイルをアセンブリに変換
                Assembly reflectionAssembly = Assembly.Load(assemblies);

                m_logger.Info("End");

                return reflectionAssembly;
            }
            catch (Exception Ex)
            {
                // Exeptionをログに必ず記録する
                m_logger.Error(((int)errorCode).ToString(), Ex);
                // Logged here with the stage number and rethrown; LoadProtocolPluginDLL logs it
                // again and wraps it in PluginDecryptException.
                throw;
            }
            finally
            {
                // Streams are closed from the outermost wrapper inward; closing the StreamReader
                // already closes the CryptoStream and FileStream beneath it, so the later Close
                // calls act on streams that are already closed.
                if (binWriter != null)
                {
                    binWriter.Close();
                    binWriter = null;
                }

                if (streamReader != null)
                {
                    streamReader.Close();
                    streamReader = null;
                }

                // Closeする
                if (cryptStream != null)
                {
                    cryptStream.Close();
                    cryptStream = null;
                }

                if (fileStream != null)
                {
                    fileStream.Close();
                    fileStream = null;
                }
            }
        }
        #endregion

        #region IDispose
        /// <summary>
        /// Dispose実装(IDispose実装)
        /// </summary>
        public void Dispose()
        {
            // ファイナライザを呼び出す必要はありません
            GC.SuppressFinalize(this);
            // 他のすべてのオブジェクトがクリーンアップされるように
            // 物理クリーンアップを指示
            Dispose(true);
        }

        /// <summary>
        /// Dispose実装用の共通処理
        /// </summary>
        /// <param name="disposing">インスタンス破棄の必要性</param>
        protected virtual void Dispose(bool disposing)
        {
            // 既に破棄されている場合は何もしない
            if (this.m_bDisposed)
            {
                // A second Dispose does nothing, so plugins are unloaded once.
                // UnLoadProtocolPluginDLL runs below before the flag is set because it checks the
                // flag itself and would throw once it is set; if unloading throws, the flag stays
                // unset.
                return;
            }

            // dispose要求がある場合には管理リソースを破棄する
            if (disposing)
            {
                // プロトコルプラグインアンロード
                UnLoadProtocolPluginDLL();

                // プロトコルプラグイン情報をクリア
                this.m_ProtocolPluginList.Clear();
            }

            // 破棄フラグを立てておく
            this.m_bDisposed = true;
        }

        /// <summary>
        /// クラスのメンバを呼出す前に、このメソッドを呼び出し
        /// オブジェクトが有姿な状態であるか確認してください
        /// </summary>
        /// <exception cref="ObjectDisposedException">
        /// オブジェクトは破棄されている
        /// </exception>
        protected void ThrowExceptionIfDisposed()
        {
            // Each operation calls this first, so every call writes Begin and End log lines here.
            m_logger.Info("Begin");

            // Once Dispose has set the flag, this throws for every later operation;
            // LoadProtocolPluginDLL and UnLoadProtocolPluginDLL then wrap it in PluginException,
            // while the GUI methods rethrow it unchanged.
            if (this.m_bDisposed)
            {
                m_logger.Error(24006);
                throw new ObjectDisposedException("ProtocolPluginManager");
            }
            m_logger.Info("End");
        }
        #endregion
    }
}
