/*
 * Tracks one refresh job spread over the discovery plugins. It records each plugin's request
 * handle together with that plugin's ID, collects partial results when polled, and enforces a time
 * limit with its own one-shot timer. A discovery search that finds projectors chains a detail-info
 * query for them into the same job, so the job completes only when both handle tables are empty.
 * On timeout, discovery handles are cancelled first, and any open detail handles get one more
 * interval before everything is cancelled. GetResultList is called from the poller's timer thread
 * and TimeOutEvent from this object's timer thread, so both work under lock(this).
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Configuration;

using DORLELIO.ProtocolPluginPlatform;
using DORLELIO.ProjectorManagerCommon;

namespace DORLELIO.ProjectorManagerEngine
{
    /// <summary>
    /// 更新依頼用
    /// </summary>
    internal class ProjectorDiscoveryRequest : DiscoveryRequestHandle, IDisposable

    {
        /// <summary>ログ出力</summary>
        private readonly ILog m_logger = LogManager.GetLogger();

        /// <summary>ディスカバリ依頼のリクエスト保存用</summary>
        private Dictionary<RequestHandle, int> m_ReqHandleForDiscovery;
        /// <summary>詳細情報取得依頼のリクエスト保存用</summary>
        private Dictionary<RequestHandle, int> m_ReqHandleForDitailInfo;
        /// <summary>全プラグインのプロトコルプラグインコントローラ</summary>
        private List<DiscoveryPlugin> m_ProtocolList;
        /// <summary>完了フラグ</summary>
        internal bool CompleteFlag
        {
            // Set by GetResultList, which sets it true when both tables are empty and false
            // otherwise, and set true by CancelALL. ProjectorDiscovery removes the request from
            // its list once it reads true.
            get { return m_CompleteFlag; }
            set { m_CompleteFlag = value; }
        }
        /// <summary>完了フラグ</summary>
        private bool m_CompleteFlag;
        /// <summary>タイムアウトイベントのタイマー</summary>
        private Timer m_TimeoutTimer;

        /// <summary>当インスタンスがdisposeされたのか判断する</summary>
        protected bool m_bDisposed;

        /// <summary>次のタイムアウトで全リクエストをキャンセルするか</summary>
        private bool m_ALLTimeout;

        /// <summary>ディスカバリによるリクエストか詳細情報取得によるリクエストか</summary>
        internal bool IsDiscovery
        {
            // Discovery sets this to true; a request started only with GetDetailInfo keeps the
            // default false. The value goes to MergeProjectorInfoList with each batch of results.
            get { return m_IsDiscovery; }
            set { m_IsDiscovery = value; }
        }
        
        /// <summary>ディスカバリによるリクエストか詳細情報取得によるリクエストか</summary>
        private bool m_IsDiscovery;

        /// <summary>ディスカバリタイムアウトの既定値のKey</summary>
        private const string SETTING_DISCOVERY_TIMEOUT = "DiscoveryTimeout";
        /// <summary>ディスカバリタイムアウトの既定値</summary>
        private const uint DISCOVERY_TIMEOUT = 20000;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="pluginlist">全プラグインのプロトコルプラグインコントローラのリスト</param>
        internal ProjectorDiscoveryRequest(List<DiscoveryPlugin> pluginlist)
        {
            // The plugin list is stored as given; CancelALL later clears it.
            CmnFunc.ThrowIfNullParam(pluginlist);
            m_ProtocolList = pluginlist;
            m_CompleteFlag = false;
            m_ReqHandleForDiscovery = new Dictionary<RequestHandle, int>();
            m_ReqHandleForDitailInfo = new Dictionary<RequestHandle, int>();

            // The timeout timer starts disarmed. Discovery or GetDetailInfo arms it once the
            // plugins' timeouts are known.
            m_TimeoutTimer = new Timer(new TimerCallback(TimeOutEvent), null, Timeout.Infinite, Timeout.Infinite);

            // DiscoveryTimeout is the base time limit in milliseconds. A missing, empty, zero or
            // negative setting gives 20000, and the plugins' own timeouts are added to it later.
            String setting = ConfigurationManager.AppSettings[SETTING_DISCOVERY_TIMEOUT];
			if (string.IsNullOrEmpty(setting) || Convert.ToInt32(setting) <= 0)
			{
                m_TimeoutInterval = DISCOVERY_TIMEOUT;
            }
			else
			{
                m_TimeoutInterval = Convert.ToUInt32(setting);
            }
        }

        /// <summary>
        /// Discoveryの依頼
        /// </summary>
        internal void Discovery()
        {
            try
            {
                m_logger.Info("Begin");
                ThrowExceptionIfDisposed();

                // maxtime keeps the largest RequestTimeout among the plugins that accepted the
                // search, because all of them share one timer.
                uint maxtime = 0;
	
				//プロジェクタをDiscoveryによって検索
				RequestHandle tmp;
				uint tmptime;
				foreach (DiscoveryPlugin controller in m_ProtocolList)
				{
					// Plugins are asked in list order, and a null handle means the plugin takes no
					// part. The same handle returned twice would make Dictionary.Add throw.
					tmp = controller.DiscoveryProjector(); 
					//DiscoveryをサポートしていないならNull
					if (tmp != null)
					{
						//結果を格納
						m_ReqHandleForDiscovery.Add(tmp, controller.PluginID);
						
						tmptime = tmp.RequestTimeout();
						if (maxtime < tmptime)
						{
							maxtime = tmptime;
						}
					}
				}

				// With no handles, the interval becomes 0 and the timer stays off. The next
				// GetResultList then finds both tables empty and marks the request complete.
				if (m_ReqHandleForDiscovery.Count == 0)
				{
					m_TimeoutInterval = 0;
				}
				else
				{
					// Example: a base of 20000 ms and plugins reporting 5000 and 8000 give a
					// single 28000 ms timeout for the whole search.
					m_TimeoutInterval += maxtime;
					m_TimeoutTimer.Change(m_TimeoutInterval, Timeout.Infinite);
				}

                m_IsDiscovery = true;
	
                m_logger.Info("End");
            }
            catch (Exception e)
            {
                m_logger.Error(26000, e);
                throw;
            }
        }

        /// <summary>
        /// GetDetailInfoの依頼
        /// </summary>
        /// <param name="list"></param>
        internal void GetDetailInfo(List<ProjectorInfoUpdater> list)
        {
            try
            {
                m_logger.Info("Begin");
                ThrowExceptionIfDisposed();

                uint maxtime = 0;

				//プロジェクタの詳細情報の取得を依頼
				RequestHandle tmp;
				uint tmptime;
				foreach (DiscoveryPlugin controller in m_ProtocolList)
				{
					// Every plugin receives the same list instance of projectors.
					tmp = controller.GetDetailInfo(list); 
					//GetDetailInfoをサポートしていないならNull
					if (tmp != null)
					{
						//結果を格納
						m_ReqHandleForDitailInfo.Add(tmp, controller.PluginID);
						
						tmptime = tmp.RequestTimeout();
						if (maxtime < tmptime)
						{
							maxtime = tmptime;
						}
					}
				}

                m_logger.Info("End");

		        // Unlike Discovery, this arms the timer even when no plugin returned a handle; the
		        // interval then stays at the base value, such as 20000 ms.
		        m_TimeoutInterval += maxtime;
			    m_TimeoutTimer.Change(m_TimeoutInterval, Timeout.Infinite);
            }
            catch (Exception e)
            {
                m_logger.Error(26001, e);
                throw;
            }
        }

        /// <summary>
        ///  リクエストをすべてキャンセルする
        /// </summary>
        internal void CancelALL()
        {
            try
            {
                m_logger.Info("Begin");
                ThrowExceptionIfDisposed();

                // The lock also covers calls coming from TimeOutEvent and Dispose; a thread that
                // already holds it re-enters.
                lock (this)
                {
                    //タイムアウトイベント停止
                    m_TimeoutTimer.Change(Timeout.Infinite, Timeout.Infinite);

                    //詳細情報取得のリクエストキャンセル
                    foreach (KeyValuePair<RequestHandle, int> pair in m_ReqHandleForDitailInfo)
                    {
                        foreach (DiscoveryPlugin controller in m_ProtocolList)
                        {
                            // Each handle is cancelled on the plugin whose PluginID was stored
                            // with it, that is, the plugin that issued it.
                            if (pair.Value == controller.PluginID)
                            {
                                controller.Cancel(pair.Key);
                            }
                        }
                    }
                    m_ReqHandleForDitailInfo.Clear();

                    //ディスカバリのリクエストキャンセル
                    foreach (KeyValuePair<RequestHandle, int> pair in m_ReqHandleForDiscovery)
                    {
                        foreach (DiscoveryPlugin controller in m_ProtocolList)
                        {
                            if (pair.Value == controller.PluginID)
                            {
                                controller.Cancel(pair.Key);
                            }
                        }
                    }
                    m_ReqHandleForDiscovery.Clear();

                    // The request counts as complete right after cancelling, so the poller drops
                    // it on its next pass. The plugin list is cleared below as well, which leaves
                    // later polls nothing to query.
                    m_CompleteFlag = true;

                    //プロトコルリストのクリア
                    m_ProtocolList.Clear();
                }

                m_logger.Info("End");
            }
            catch (Exception e)
            {
                m_logger.Error(26002, e);
                throw;
            }
        }

		/// <summary>
        ///  ディスカバリのリクエストのみキャンセルする
        /// </summary>
        private void CancelOnlyDiscovery()
        {
            // No lock of its own is taken here; its only caller, TimeOutEvent, already holds
            // lock(this). Detail handles stay open, including those chained from discovery
            // results.
            try
            {
                m_logger.Info("Begin");
                ThrowExceptionIfDisposed();

                //ディスカバリのリクエストキャンセル
                foreach (KeyValuePair<RequestHandle, int> pair in m_ReqHandleForDiscovery)
                {
                    foreach (DiscoveryPlugin controller in m_ProtocolList)
                    {
                        if (pair.Value == controller.PluginID)
                        {
                            controller.Cancel(pair.Key);
                        }
                    }
                }
                m_ReqHandleForDiscovery.Clear();

                m_logger.Info("End");
            }
            catch (Exception e)
            {
                m_logger.Error(26002, e);
                throw;
            }
        }

		
        /// <summary>
        /// 途中結果を取得する
        /// </summary>
        internal List<ProjectorInfoUpdater> GetResultList()
        {
            try
            {
                m_logger.Info("Begin");
                ThrowExceptionIfDisposed();
                // The timeout event runs on its own timer thread and changes the same handles.
                lock (this)
                {
                    //途中経過リストを初期化
                    List<ProjectorInfoUpdater> list = new List<ProjectorInfoUpdater>();

                    //詳細情報リクエストを検索
                    List<RequestHandle> delList = new List<RequestHandle>();
                    foreach (KeyValuePair<RequestHandle, int> pair in m_ReqHandleForDitailInfo)
                    {
                        RequestStatus status = default(RequestStatus);
                        foreach (DiscoveryPlugin controller in m_ProtocolList)
                        {
                            if (pair.Value == controller.PluginID)
                            {
                                // Status is read before the results, so a handle found done has
                                // its results fetched after it was seen as done. A handle whose
                                // status is Complete or Cancel contributes its last results and is
                                // then dropped.
                                status = controller.GetRequestStatus(pair.Key);
                                //途中経過を取得し途中経過リストに格納
                                list.AddRange(controller.GetProjectorResult(pair.Key));
                                if (status == RequestStatus.Complete || status == RequestStatus.Cancel)
                                {
                                    delList.Add(pair.Key);
                                }
                            }
                        }
                    }

                    //完了なら削除
                    foreach (RequestHandle request in delList)
                    {
                        // Removal waits until the loop ends, because a Dictionary cannot be
                        // changed while it is enumerated.
                        m_ReqHandleForDitailInfo.Remove(request);
                    }

                    delList.Clear();
                    //ディスカバリリクエストを検索
                    foreach (KeyValuePair<RequestHandle, int> pair in m_ReqHandleForDiscovery)
                    {
                        RequestStatus status = default(RequestStatus);
                        foreach (DiscoveryPlugin controller in m_ProtocolList)
                        {
                            if (pair.Value == controller.PluginID)
                            {
                                status = controller.GetRequestStatus(pair.Key);

                                List<ProjectorInfoUpdater> subList = new List<ProjectorInfoUpdater>();
                                //途中経過を取得し途中経過リストに格納
                                subList.AddRange(controller.GetProjectorResult(pair.Key));
                                //途中経過リストに添加
                                list.AddRange(subList);

                                //ディスカバリに対する詳細情報取得を依頼
                                if (subList.Count != 0)
                                {
                                    // Projectors found by a discovery handle go straight back to
                                    // the same plugin for detail info. Adding to the detail table
                                    // is allowed here because only the discovery table is being
                                    // enumerated; the new handle is first polled on the next call.
                                    RequestHandle tmp = controller.GetDetailInfo(subList);
                                    //結果を格納
                                    if (tmp != null)
                                    {
                                        m_ReqHandleForDitailInfo.Add(tmp, controller.PluginID);
                                    }
                                }

                                //ディスカバリが終了したら リストに追加
                                if (status == RequestStatus.Complete || status == RequestStatus.Cancel)
                                {
                                    delList.Add(pair.Key);
                                }
                            }
                        }
                    }

                    //完了なら削除
                    foreach (RequestHandle request in delList)
                    {
                        m_ReqHandleForDiscovery.Remove(request);
                    }

                    //情報取得が完了していれば完了を記録
                    if (m_ReqHandleForDitailInfo.Count == 0 && m_ReqHandleForDiscovery.Count == 0)
                    {
                        m_CompleteFlag = true;
                    }
                    else
                    {
                        m_CompleteFlag = false;
                    }

                    m_logger.Info("End");
                    // The returned list holds the results gathered on this call from both tables.
                    return list;
                }
            }
            catch (Exception e)
            {
                m_logger.Error(26003, e);
                throw;
            }
        }

        /// <summary>
        /// タイムアウト処理
        /// </summary>
        /// <param name="o"></param>
        private void TimeOutEvent(Object o)
        {
            try
            {
                m_logger.Info("Begin");
                ThrowExceptionIfDisposed();

                lock (this)
                {
                    //詳細情報取得のタイムアウトなら
                    if (m_ALLTimeout)
                    {
                        // This is the second expiry: the extra interval granted to the detail
                        // queries is over, so everything is cancelled.
                        CancelALL();
                    }
                    //詳細情報取得の処理中なら
                    else if (m_ReqHandleForDitailInfo.Count > 0)
                    {
                        //ディスカバリのリクエストキャンセル
                        CancelOnlyDiscovery();


                        // The same accumulated interval is reused as the grace period. Example:
                        // with 28000 ms, discovery handles are cancelled at 28 s, and detail
                        // handles may run until about 56 s.
                        m_TimeoutTimer.Change(m_TimeoutInterval, Timeout.Infinite);
                        m_ALLTimeout = true;
                    }
                    // Only discovery is still pending, and it has timed out.
                    else
                    {
                        CancelALL();
                    }
                }

                m_logger.Info("End");
            }
            catch (Exception e)
            {
                // The exception is logged and not rethrown, because it was raised on a timer
                // thread, where an unhandled exception would end the process. This also covers a
                // timer that fires after Dispose.
                m_logger.Error(26004, e);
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
                return;
            }

            // Managedオブジェクトの開放
            if (disposing)
            {
                //全部キャンセルしておく
                CancelALL();

                // CancelALL has already run, because it walks these tables and the plugin list
                // before they are set to null. It also stopped the timeout timer, which is
                // disposed below.
                if (m_ReqHandleForDiscovery != null)
                {
                    m_ReqHandleForDiscovery = null;
                }
                if (m_ReqHandleForDitailInfo != null)
                {
                    m_ReqHandleForDitailInfo = null;
                }
                if (m_ProtocolList != null)
                {
                    m_ProtocolList = null;
                }

                if (m_TimeoutTimer != null)
                {
                    m_TimeoutTimer.Dispose();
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
            // After Dispose, every operation here throws ObjectDisposedException, logged under
            // 26005, including polling through GetResultList. ProjectorDiscovery clears its list
            // whenever it disposes requests, so they are not polled afterwards.
            m_logger.Info("Begin");
            if (m_bDisposed)
            {
                m_logger.Error(26005);
                throw new ObjectDisposedException("ProjectorDiscoveryRequest");
            }
            m_logger.Info("End");
        }
        #endregion
    }
}
