/*
 * Keeps the main window's size and maximized flag, and the projector grid's per-column width,
 * visibility and sort, in one binary file under Application.CommonAppDataPath. The file is named
 * by the ProjectorHeaderListFilePath app setting, or ProjectorHeaderList.dat when that setting is
 * empty. GetHeaderListManagerInstance hands out a single shared instance. SaveHeaderList builds a
 * ProjectorWindowInfo and serializes it; LoadHeaderList deserializes it and applies it to a form
 * and grid whose columns already exist. Public methods log failures under their own error code and
 * rethrow, except the access-rule step inside SaveHeaderList.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Runtime.Serialization.Formatters.Binary;
using System.ComponentModel;
using DORLELIO.ProjectorManagerCommon;
using System.Security.AccessControl;
using System.Configuration;

namespace DORLELIO.ProjectorManagerUI
{
    /// <summary>
    /// ヘッダリストマネージャクラス
    /// </summary>
    public class UI_HeaderListManager
    {
        /// <summary>ヘッダリストマネージャーのインスタンス</summary>
        private static UI_HeaderListManager m_UI_HeaderListManager = null;

        /// <summary>ロガーのインスタンス取得</summary>
        private static readonly DORLELIO.ProjectorManagerCommon.ILog m_Logger =
            DORLELIO.ProjectorManagerCommon.LogManager.GetLogger();

        /// <summary>
        /// ヘッダリストファイル名を保存とする設定項目
        /// </summary>
        private const string SETTING_HEADER_LIST_FILE_NAME = "ProjectorHeaderListFilePath";

        /// <summary>
        /// ヘッダリストファイル名
        /// </summary>
        private const string HEADER_LIST_FILE_NAME = "ProjectorHeaderList.dat";

        /// <summary>
        /// コンストラクタ
        /// </summary>
        private UI_HeaderListManager()
        {
        }

        /// <summary>
        /// UI_HeaderListManager取得
        /// </summary>
        /// <returns>UI_HeaderListManager</returns>
        public static UI_HeaderListManager GetHeaderListManagerInstance()
        {
            try
            {
                m_Logger.Info(CommonDefine.IN_PARAM);

                // The instance is created on the first call, and the same one is returned
                // afterwards.
                if (m_UI_HeaderListManager == null)
                {
                    m_UI_HeaderListManager = new UI_HeaderListManager();
                }

                m_Logger.Info(CommonDefine.OUT_PARAM);

                return m_UI_HeaderListManager;
            }
            catch (Exception ex)
            {
                m_Logger.Error(CommonDefine.E_CODE_12000, ex);
                throw;
            }
        }

        /// <summary>
        /// ヘッドリストパス取得
        /// </summary>
        /// <param name="dgvProjector">プロジェクタ一覧のDataGridView</param>
        /// <param name="mainForm">プロジェクタメインウィンドウ</param>
        public void LoadHeaderList(DataGridView dgvProjector, Form mainForm)
        {
            try
            {
                m_Logger.Info(CommonDefine.IN_PARAM);

                string headerListFilePath = string.Empty;
                string setHeaderFileName = string.Empty;

                // This must resolve to the same path as SaveHeaderList does, since one app setting
                // names the file for both.
                setHeaderFileName = ConfigurationManager.AppSettings[SETTING_HEADER_LIST_FILE_NAME];
                if (string.IsNullOrEmpty(setHeaderFileName) == true)
                {
                    headerListFilePath = Path.Combine(Application.CommonAppDataPath, HEADER_LIST_FILE_NAME);

                }
                else
                {
                    headerListFilePath = Path.Combine(Application.CommonAppDataPath, setHeaderFileName);
                }

                // With no saved file, the form and grid keep their current size, columns and sort.
                if (!File.Exists(headerListFilePath))
                {
                    return;
                }

                using (FileStream paramStream = new FileStream(headerListFilePath, FileMode.Open, FileAccess.Read))
                {
                    BinaryFormatter binaryStream = new BinaryFormatter();
                    // Type resolution during Deserialize goes through SavedDataBinder.
                    binaryStream.Binder = new SavedDataBinder();

                    object decodeObj = binaryStream.Deserialize(paramStream);

                    // A file holding another type makes this cast throw InvalidCastException,
                    // which the outer catch logs as E_CODE_12001 and rethrows.
                    ProjectorWindowInfo projectorWindowInfo = (ProjectorWindowInfo)decodeObj;
                    mainForm.Size = projectorWindowInfo.MainFormSize;

                    // Only a true flag changes WindowState; false leaves the form's current state.
                    if (projectorWindowInfo.MainFormMaximized == true)
                    {
                        mainForm.WindowState = FormWindowState.Maximized;
                    }

                    List<ProjectorHead> projectorHeadList = projectorWindowInfo.ProjectorHeadList;

                    // Saved entries map to columns by index, so they are applied only when the
                    // counts match. A grid with 12 columns and a file with 11 entries keeps its
                    // column defaults, though the window size above is already applied. A grid
                    // with no columns is skipped the same way.
                    if (dgvProjector.Columns.Count > 0 &&
                        projectorHeadList.Count == dgvProjector.Columns.Count)
                    {
                        ProjectorHead[] newProjectorHead = projectorHeadList.ToArray();

                        for (int colCount = 0; colCount < dgvProjector.Columns.Count; colCount++)
                        {
                            dgvProjector.Columns[colCount].Width = newProjectorHead[colCount].Width;
                            dgvProjector.Columns[colCount].Visible = newProjectorHead[colCount].Visible;

                            // Each flagged column is sorted in turn. SaveHeaderList flags at most
                            // the grid's one SortedColumn, so normally at most one sort runs.
                            if (newProjectorHead[colCount].Sort == true)
                            {
                                if (newProjectorHead[colCount].ASC == true)
                                {
                                    dgvProjector.Sort(dgvProjector.Columns[colCount], ListSortDirection.Ascending);
                                }
                                else
                                {
                                    dgvProjector.Sort(dgvProjector.Columns[colCount], ListSortDirection.Descending);
                                }
                            }
                        }
                    }
                }

                m_Logger.Info(CommonDefine.OUT_PARAM);
            }
            catch (Exception ex)
            {
                m_Logger.Error(CommonDefine.E_CODE_12001, ex);
                throw;
            }
        }

        /// <summary>
        /// ヘッダリストのソートコラムヘッダを取得
        /// </summary>
        /// <param name="dgvProjector">プロジェクタ一覧のDataGridView</param>
        public void SortHeaderList(DataGridView dgvProjector)
        {
            try
            {
                m_Logger.Info(CommonDefine.IN_PARAM);

                // Re-sorts by the column and direction already on the grid. Any SortOrder other
                // than Ascending, None included, sorts descending; with no sorted column nothing
                // happens.
                if (dgvProjector.SortedColumn != null)
                {
                    // SortOrder: Mono sets no sort glyph when sorting an empty grid (LoadHeaderList)
                    if (dgvProjector.SortOrder == SortOrder.Ascending)
                    {
                        dgvProjector.Sort(dgvProjector.SortedColumn, ListSortDirection.Ascending);
                    }
                    else
                    {
                        dgvProjector.Sort(dgvProjector.SortedColumn, ListSortDirection.Descending);
                    }
                }

                m_Logger.Info(CommonDefine.OUT_PARAM);
            }
            catch (Exception ex)
            {
                m_Logger.Error(CommonDefine.E_CODE_12002, ex);
                throw;
            }
        }

        /// <summary>
        /// ヘッダリストを保存する
        /// </summary>
        /// <param name="dgvProjector">プロジェクタ一覧のDataGridView</param>
        /// <param name="mainForm">プロジェクタメインウィンドウ</param>
        public void SaveHeaderList(DataGridView dgvProjector, Form mainForm)
        {
            try
            {
                m_Logger.Info(CommonDefine.IN_PARAM);

                string headerListFilePath = string.Empty;
                string setHeaderFileName = string.Empty;
                ProjectorWindowInfo projectorWindowInfo = new ProjectorWindowInfo();

                projectorWindowInfo.MainFormSize = ProjectorWindowInfo.MainFormSizeDefault;

                // When maximized or minimized, Size is not the normal window size, so
                // RestoreBounds supplies it and the flag records maximization. A minimized window
                // is saved with the flag false.
                if (mainForm.WindowState == FormWindowState.Normal)
                {
                    projectorWindowInfo.MainFormSize = mainForm.Size;
                }
                else
                {
                    projectorWindowInfo.MainFormSize = mainForm.RestoreBounds.Size;
                    projectorWindowInfo.MainFormMaximized = mainForm.WindowState == FormWindowState.Maximized;
                }

                List<ProjectorHead> projectorHeadList = new List<ProjectorHead>();

                ProjectorHead projectorHead = null;
                foreach (DataGridViewColumn column in dgvProjector.Columns)
                {
                    projectorHead = new ProjectorHead();
                    // column.Width: under Mono HeaderCell.Size.Width is always 100
                    projectorHead.Width = column.Width;
                    projectorHead.Visible = column.HeaderCell.Visible;
                    // This is a reference comparison, so only the grid's SortedColumn gets Sort
                    // true. Its ASC flag is false for any order but Ascending.
                    projectorHead.Sort = dgvProjector.SortedColumn == column;

                    if (projectorHead.Sort == true)
                    {
                        if (dgvProjector.SortOrder == SortOrder.Ascending)
                        {
                            projectorHead.ASC = true;
                        }
                        else
                        {
                            projectorHead.ASC = false;
                        }
                    }

                    projectorHeadList.Add(projectorHead);
                }

                projectorWindowInfo.ProjectorHeadList = projectorHeadList;

                setHeaderFileName = ConfigurationManager.AppSettings[SETTING_HEADER_LIST_FILE_NAME];
                if (string.IsNullOrEmpty(setHeaderFileName) == true)
                {
                    headerListFilePath = Path.Combine(Application.CommonAppDataPath, HEADER_LIST_FILE_NAME);
                }
                else
                {

                    headerListFilePath = Path.Combine(Application.CommonAppDataPath, setHeaderFileName);

                }

                // Deleting the old file lets the step below create it afresh with the added access
                // rule.
                if (File.Exists(headerListFilePath) == true)
                {
                    File.Delete(headerListFilePath);
                }

                // Creates an empty file whose access rules are those read for CommonAppDataPath
                // plus an Everyone Modify rule. A failure here is only logged, and the write below
                // still runs.
                try
                {
                    // ファイルアクセス権付与
                    FileSecurity fileSecurity = new FileSecurity(
                        Application.CommonAppDataPath,
                        AccessControlSections.Access);
                    FileSystemAccessRule rule = new FileSystemAccessRule(
                        "Everyone",
                        FileSystemRights.Modify,
                        AccessControlType.Allow);
                    fileSecurity.AddAccessRule(rule);

                    using (new FileStream(
                        headerListFilePath,
                        FileMode.Create,
                        FileSystemRights.FullControl,
                        FileShare.None,
                        8,
                        FileOptions.None,
                        fileSecurity))
                    {
                    }
                }
                catch (Exception accessException)
                {
                    m_Logger.Error("Add AccessRights Error.", accessException);
                }

                // FileMode.Create truncates the file made above and keeps its access rules. If
                // that step failed, this call creates a file with ordinary permissions.
                using (FileStream paramStream = new FileStream(headerListFilePath, FileMode.Create, FileAccess.Write))
                {
                    BinaryFormatter binaryStream = new BinaryFormatter();
                    binaryStream.Serialize(paramStream, projectorWindowInfo);
                }

                m_Logger.Info(CommonDefine.OUT_PARAM);
            }
            catch (Exception ex)
            {
                m_Logger.Error(CommonDefine.E_CODE_12003, ex);
                throw;
            }
        }

        /// <summary>
        ///  表示/非表示を切り替える
        /// </summary>
        /// <param name="column">指定列</param>
        public void ChangeHeaderList(DataGridViewColumn column)
        {
            try
            {
                m_Logger.Info(CommonDefine.IN_PARAM);

                // A null column is ignored. Otherwise visibility flips, and the change is stored
                // only when SaveHeaderList next runs.
                if (column != null)
                {
                    column.Visible = !column.Visible;
                }

                m_Logger.Info(CommonDefine.OUT_PARAM);
            }
            catch (Exception ex)
            {
                m_Logger.Error(CommonDefine.E_CODE_12004, ex);
                throw;
            }
        }
    }
}
