/*
 * Coordinates projector discovery and detail-info refreshes. Each call to Discovery or
 * GetProjectorInfo builds a ProjectorDiscoveryRequest over the current discovery plugins, starts
 * it, and parks it in m_RequestList. A one-shot timer then polls the pending requests every
 * m_interval milliseconds, merges their partial results into the ProjectorInfoManager and drops
 * requests that report completion. It reports Processing, Complete, Error or NetworkErr through
 * the delegate stored by the latest call. The timer callback runs on another thread than the
 * callers, and m_RequestList is changed only under lock(this); Cancel and Dispose stop the timer
 * and tear the pending requests down.
 */
using System;
using System.Collections.Generic;
using System.Net.NetworkInformation;
using System.Threading;
using System.Configuration;

using DORLELIO.ProtocolPluginPlatform;
using DORLELIO.ProjectorManagerCommon;
using DORLELIO.ProjectorManagerEngine;

namespace DORLELIO.ProjectorManagerEngine
{
    /// <summary>
    /// プロジェクタ情報更新の為のクラス
    /// </summary>
    public class ProjectorDiscovery : IDisposable
    {
        /// <summary>ログ出力</summary>
        private readonly ILog m_logger = LogManager.GetLogger();

        /// <summary>排他処理用オブジェクト</summary>
        private Object lockobj = new Object();

        /// <summary>プロジェクタ情報のステータスを更新するメソッドの定義</summary>
        public delegate void UpdateDelegate(DiscoveryStatusEnum status);
        /// <summary>プロジェクタ情報更新関数デリゲート変数</summary>
        private UpdateDelegate UpdateMethod;

        /// <summary>定周期更新処理の実行タイマ</summary>
        private Timer m_Timer;
        /// <summary>更新処理中のリクエストリスト</summary>
        private List<ProjectorDiscoveryRequest> m_RequestList;
        /// <summary>定周期更新処理の間隔定数SW_KEY</summary>
        private const string SETTING_REFRESH_INTERVAL = "RefreshInterval";
        /// <summary>定周期更新処理の間隔デフォルト値</summary>
        private const uint REFRESH_INTERVAL = 3000;
        /// <summary>定周期更新処理の間隔[ミリ秒]</summary>
        private uint m_interval;

        /// <summary>Disposeメソッドは既に呼ばれたか</summary>
        protected bool m_bDisposed;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal ProjectorDiscovery()
        {
            m_logger.Info("Begin");
            // The timer is created disarmed, with both due time and period infinite. It is armed
            // only when the first request is queued, and every arming is one-shot, so a further
            // poll happens only after an explicit Change call.
            m_Timer = new Timer(new TimerCallback(TimerCallBack), null, Timeout.Infinite, Timeout.Infinite);
            m_RequestList = new List<ProjectorDiscoveryRequest>();
			// RefreshInterval is read in milliseconds. A missing, empty, zero or negative value
			// falls back to 3000 ms, so "5000" gives 5000 and "-1" gives 3000. Convert parses the
			// text, so a value that is not a whole number makes the constructor throw.
			string setting = ConfigurationManager.AppSettings[SETTING_REFRESH_INTERVAL];
			if (string.IsNullOrEmpty(setting) || Convert.ToInt32(setting) <= 0)
			{
                m_interval = REFRESH_INTERVAL;
            }
			else
			{
                m_interval = Convert.ToUInt32(setting);
            }
            m_logger.Info("End");
        }

        /// <summary>
        /// データベースから取得した（管理対象&amp;未管理）のプロジェクタを
        /// プロトコルプラグインを使用し検索を行う
        /// 
        /// データベースに登録されているプロジェクタのIPアドレス、
        /// 電源情報を最新化し データベースに永続化する
        /// また 管理対象外のプロジェクタを未管理として永続化する
        /// 
        /// このメソッドの処理中に、このクラスのその他のメソッドを呼び出さないこと
        /// </summary>
        /// <param name="method">プロジェクタ情報更新関数</param>
        /// <returns></returns>
        public DiscoveryRequestHandle Discovery(UpdateDelegate method)
        {
            try
            {
                m_logger.Info("Begin");
                ThrowExceptionIfDisposed();

                // A null delegate is rejected before anything is stored or started.
                CmnFunc.ThrowIfNullParam(method);
                // The delegate lives in one field shared by all requests, so the timer reports
                // status for every pending request through whichever delegate the latest Discovery
                // or GetProjectorInfo call supplied.
                UpdateMethod = method;
                List<DiscoveryPlugin> pluginlist;
                ProjectorDiscoveryRequest request;
                // The manager is disposed when the using block ends; the request is handed only
                // the plugin list taken from it.
                using (ProjectorInfoManager pmgr = ProjectorInfoManager.GetProInfoManager())
                {
                    pluginlist = pmgr.ProtocolPluginManager.GetDiscoveryPluginList();
                    // The request's own timeout timer is started inside request.Discovery, before
                    // the request is queued here.
                    request = new ProjectorDiscoveryRequest(pluginlist);

                    //プロジェクタのDiscovery実行
                    request.Discovery();

                    //リクエストリストに追加
                    lock (this)
                    {
                        //定周期の実行が停止していれば開始する
                        if (m_RequestList.Count == 0)
                        {
                            // The polling timer is armed only when the list was empty, because
                            // while requests are pending the callback re-arms itself; another
                            // Change here would push back the poll already scheduled.
                            m_Timer.Change(m_interval, Timeout.Infinite);
                        }
                        m_RequestList.Add(request);
                    }
                    m_logger.Info("End");
                    // The request object itself is returned as the handle, and Cancel later finds
                    // it by reference identity.
                    return request;
                }
            }
            catch (Exception e)
            {
                m_logger.Error(25000, e);
                // Failures are logged with code 25000 and rethrown unchanged.
                throw;
            }
        }

        /// <summary>
        /// データベースから取得した（管理対象&amp;未管理）のプロジェクタを
        /// プロトコルプラグインを使用しiし詳細情報を取得する
        /// </summary>
        /// <param name="method">プロジェクタ情報更新関数</param>
        /// <returns></returns>
        public DiscoveryRequestHandle GetProjectorInfo(UpdateDelegate method)
        {
            // Same flow as Discovery, except that the request starts a detail-info query on copies
            // of the projectors stored in the manager instead of a network search. Its results are
            // merged with IsDiscovery left false.
            try
            {
                m_logger.Info("Begin");
                ThrowExceptionIfDisposed();

                CmnFunc.ThrowIfNullParam(method);
                UpdateMethod = method;
                List<DiscoveryPlugin> pluginlist;
                ProjectorDiscoveryRequest request;
                using (ProjectorInfoManager pmgr = ProjectorInfoManager.GetProInfoManager())
                {
                    pluginlist = pmgr.ProtocolPluginManager.GetDiscoveryPluginList();
                    request = new ProjectorDiscoveryRequest(pluginlist);

                    //DBに保存されているプロジェクタのリストを取得
                    List<ProjectorInfoUpdater> prjInfoList = pmgr.GetProjectorList();

                    //プロジェクタのリストをディープコピー
                    List<ProjectorInfoUpdater> prjInfoList_copy = CopyUpdaterList(prjInfoList);

                    //プロジェクタの詳細情報の取得実行
                    request.GetDetailInfo(prjInfoList_copy);

                    //リクエストリストに追加
                    lock (this)
                    {
                        //定周期の実行が停止していれば開始する
                        if (m_RequestList.Count == 0)
                        {
                            m_Timer.Change(m_interval, Timeout.Infinite);
                        }
                        m_RequestList.Add(request);
                    }
                    m_logger.Info("End");
                    return request;
                }
            }
            catch (Exception e)
            {
                m_logger.Error(25001, e);
                throw;
            }
        }

        /// <summary>
        /// プロジェクタのリストをディープコピー
        /// </summary>
        /// <param name="list">コピーするリスト</param>
        /// <returns>ディープコピーしたリスト</returns>
        private List<ProjectorInfoUpdater> CopyUpdaterList(List<ProjectorInfoUpdater> list)
        {
            // Each copy is a fresh ProjectorInfoUpdater filled by CopyTo and then given ResetFlag,
            // so the plugins work on objects separate from those the manager returned. An empty
            // input gives an empty list.
            try
            {
                m_logger.Info("Begin");
                ThrowExceptionIfDisposed();

                List<ProjectorInfoUpdater> ret = new List<ProjectorInfoUpdater>();
                ProjectorInfoUpdater copyobj;
                foreach (ProjectorInfoUpdater updater in list)
                {
                    copyobj = new ProjectorInfoUpdater();
                    updater.CopyTo(ref copyobj);
                    copyobj.ResetFlag();
                    ret.Add(copyobj);
                }
                m_logger.Info("End");
                return ret;
            }
            catch (Exception e)
            {
                m_logger.Error(25002, e);
                throw;
            }
        }

        /// <summary>
        /// 定周期で実行する処理
        /// 
        /// 処理中のリクエストから途中結果を取得し、プロジェクタ情報に反映する
        /// また プロジェクタ更新処理中はイベントを実行し プロジェクタ情報の更新状態を通知する
        /// </summary>
        /// <param name="o">null</param>
        private void TimerCallBack(Object o)
        {
            // Runs on a thread-pool thread each time the one-shot timer fires. The network check
            // comes first, so without a network no request is polled and the catch block reports
            // NetworkErr.
            try
            {
                m_logger.Info("Begin");
                ThrowExceptionIfDisposed();

                //ネットワーク環境チェック
                if (!NetworkInterface.GetIsNetworkAvailable())
                {
                    m_logger.Error("Network disable.");
                    throw new NetworkDisableException();
                }

                // Completed requests are collected here and removed after the loop, because
                // removing from m_RequestList while the foreach walks it would make the enumerator
                // throw.
                List<ProjectorDiscoveryRequest> RemoveList = new List<ProjectorDiscoveryRequest>();
                // When the last request has finished, the manager's scrub runs and Complete is
                // sent without re-arming the timer, so polling stops by itself. Otherwise
                // Processing is sent and one more interval is scheduled.
                using (ProjectorInfoManager pmgr = ProjectorInfoManager.GetProInfoManager())
                {
                    lock (this)
                    {
                        List<ProjectorInfoUpdater> list;
                        foreach (ProjectorDiscoveryRequest pdr in m_RequestList)
                        {
                            list = pdr.GetResultList();
                            // Partial results of each request are merged on every tick.
                            // IsDiscovery tells the manager whether they came from a network
                            // search or a detail query.
                            pmgr.MergeProjectorInfoList(list, pdr.IsDiscovery);
                            //完了したリクエストを削除リストに追加
                            if (pdr.CompleteFlag)
                            {
                                RemoveList.Add(pdr);
                            }
                        }
                        //削除リスト内のリクエストをリクエストリストから削除
                        foreach (ProjectorDiscoveryRequest pdr in RemoveList)
                        {
                            // This inner lock is on the object already held by this thread, and
                            // Monitor locks are reentrant, so it does not block.
                            lock (this)
                            {
                                m_RequestList.Remove(pdr);
                            }
                        }
                    }

                    //リクエストリストが空ならば定周期処理終了
                    if (m_RequestList.Count == 0)
                    {
                        //DB内に登録されている、プロジェクタリストに対して未登録プロジェクタとして扱われるかを判断するビットをリセット
                        pmgr.ScrubProjectorInfoUpdater();
                        //ステータスを完了で通知
                        UpdateMethod(DiscoveryStatusEnum.Complete);
                    }
                    else
                    {
                        //ステータスを未完了で通知
                        UpdateMethod(DiscoveryStatusEnum.Processing);
                        //定周期実行の継続
                        m_Timer.Change(m_interval, Timeout.Infinite);
                    }
                }
                m_logger.Info("End");
            }
            catch (Exception e)
            {
                m_logger.Error(25003, e);
                // Only an exact NetworkDisableException maps to NetworkErr. Every other failure,
                // including the ObjectDisposedException raised after Dispose, is reported as
                // Error.
                if (e.GetType().Equals(typeof(NetworkDisableException)))
                {
                    UpdateMethod(DiscoveryStatusEnum.NetworkErr);
                }
                else
                {
                    UpdateMethod(DiscoveryStatusEnum.Error);
                }
                // Pending requests are polled again at the next interval, unless they were cancelled.
                lock (this)
                {
                    // The null check covers a callback that fails after Dispose has set the list
                    // to null.
                    if (m_RequestList != null && m_RequestList.Count > 0)
                    {
                        m_Timer.Change(m_interval, Timeout.Infinite);
                    }
                }
            }
        }

        /// <summary>
        /// 情報更新依頼のキャンセル
        /// </summary>
        public void Cancel(DiscoveryRequestHandle request)
        {
            try
            {
                m_logger.Info("Begin");
                ThrowExceptionIfDisposed();

                CmnFunc.ThrowIfNullParam(request);

                //定期処理停止
                m_Timer.Change(Timeout.Infinite, Timeout.Infinite);

                // The timer was stopped before the lock is taken, so no further poll is scheduled
                // while requests are torn down; nothing in this method re-arms it.
                bool result = false;
                lock (this)
                {
                    if (m_RequestList.Count > 0)
                    {
                        foreach (ProjectorDiscoveryRequest obj in m_RequestList)
                        {
                            if (ReferenceEquals(obj, request))
                            {
                                // The matched request is cancelled explicitly and then disposed;
                                // the second CancelALL inside its Dispose finds its handle tables
                                // already empty.
                                obj.CancelALL();
                                obj.Dispose();
                                result = true;
                                break;
                            }
                        }
                        // When requests are pending, a handle that matches none of them raises
                        // ArgumentException before any request is disposed. With an empty list the
                        // call returns without error.
                        if (result == false)
                        {
                            m_logger.Error("ProjectorDiscoveryRequest can not canceled");
                            throw new ArgumentException("引数不正：キャンセルできるProjectorDiscoveryRequestではありません");
                        }
                    }
                    // Every pending request is dropped, not just the matched one, so the others are
                    // disposed as well, which cancels them.
                    foreach (ProjectorDiscoveryRequest obj in m_RequestList)
                    {
                        if (!ReferenceEquals(obj, request))
                        {
                            obj.Dispose();
                        }
                    }
                    m_RequestList.Clear();
                }

                m_logger.Info("End");
            }
            catch (Exception e)
            {
                m_logger.Error(25004, e);
                throw;
            }
        }

        #region IDisposable メンバ

        /// <summary>
        /// このオブジェクトに関連付けられているすべてのリソースを解放します
        /// </summary>
        public void Dispose()
        {
            GC.SuppressFinalize(this);
            Dispose(true);
        }

        /// <summary>
        /// このオブジェクトに関連付けられているすべてのリソースを解放します
        /// </summary>
        /// <param name="disposing">非明示的に呼ばれたかどうか
        /// 非明示的呼び出しでは、マネージオブジェクトにアクセスしないで下さい</param>
        protected virtual void Dispose(bool disposing)
        {
            // Disposeが複数回呼ばれないようにする
            if (m_bDisposed)
            {
                // A repeated call returns here, so the timer and the requests are released once.
                return;
            }

            // Managedオブジェクトの開放
            if (disposing)
            {
                // Under the lock, so that a timer callback neither re-arms a disposed timer nor
                // walks the list while it is cleared.
                lock (this)
                {
                    if (m_Timer != null)
                    {
                        //情報更新処理の停止
                        m_Timer.Change(Timeout.Infinite, Timeout.Infinite);
                        m_Timer.Dispose();
                    }
                    if (m_RequestList != null)
                    {
                        //登録されているリクエストのキャンセル
                        foreach (ProjectorDiscoveryRequest request in m_RequestList)
                        {
                            request.CancelALL();
                            request.Dispose();
                        }
                        //リクエストリストのクリア
                        m_RequestList.Clear();
                        // The catch block of the timer callback checks for this null before
                        // re-arming.
                        m_RequestList = null;
                    }
                }
            }

            // Disposeが開始されました
            m_bDisposed = true;
        }

        /// <summary>
        /// オブジェクトのDisposeメソッドが呼ばれているか調べる
        /// 既に呼ばれていたら例外を投げる
        /// </summary>
        protected void ThrowExceptionIfDisposed()
        {
            // Called at the start of the public operations, the copy helper and the timer
            // callback; after Dispose they fail with ObjectDisposedException, logged under code
            // 25005.
            m_logger.Info("Begin");
            if (m_bDisposed)
            {
                m_logger.Error(25005);
                throw new ObjectDisposedException("ProjectorDiscovery");
            }
            m_logger.Info("End");
        }

        #endregion

        /// <summary>プロジェクタ情報更新状態</summary>
        public enum DiscoveryStatusEnum
        {
            /// <summary>処理中</summary>
            Processing,
            /// <summary>完了</summary>
            Complete,
            /// <summary>キャンセル</summary>
            Cancel,
            /// <summary>エラー</summary>
            Error,
            /// <summary>ネットワークエラー</summary>
            NetworkErr
        }
    }

    /// <summary>
    /// Discoveryのハンドル
    /// </summary>
    public class DiscoveryRequestHandle
    {
        /// <summary>リクエストのTimeoutのタイマーの間隔</summary>
        protected uint m_TimeoutInterval = 0;
        /// <summary>
        /// リクエストのTimeoutのタイマーの間隔
        /// </summary>
        public uint TimeoutInterval
        {
            // Milliseconds. The handles returned here are ProjectorDiscoveryRequest instances,
            // whose value is the configured base timeout plus the longest timeout reported by the
            // plugins; their own timeout timer uses it. The constructor is internal, so only this
            // assembly creates handles.
            get { return m_TimeoutInterval; }
            set { m_TimeoutInterval = value; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal DiscoveryRequestHandle()
        {
        }
    }
    
}
