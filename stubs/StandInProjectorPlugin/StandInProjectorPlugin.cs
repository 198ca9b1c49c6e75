// Stand-in protocol plug-in. No projector and no real protocol plug-in is part of the project:
// this plug-in plays the projectors of the network from StandInProjectors.txt, kept beside its
// DLL (one projector a line, Property=value pairs separated by ';', the property names those of
// ProjectorInfoUpdater). Each request reads the file off the calling thread.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DORLELIO.ProtocolPluginPlatform;

namespace StandInProjectorPlugin
{
    /// <summary>
    /// Stand-in for a protocol plug-in: the data file plays the projectors.
    /// </summary>
    public class StandInProjectorPlugin : DiscoveryPlugin
    {
        /// <summary>Name of the data file beside the DLL.</summary>
        public const string DATA_FILE_NAME = "StandInProjectors.txt";

        /// <summary>Timeout of one request, ms.</summary>
        private const uint REQUEST_TIMEOUT = 10000;

        private readonly Dictionary<RequestHandle, StandInRequest> m_Requests = new Dictionary<RequestHandle, StandInRequest>();

        public StandInProjectorPlugin()
            : base(901, "Stand-in projectors", "1.0")
        {
        }

        /// <summary>Full path of the data file.</summary>
        public static string DataFilePath
        {
            get { return Path.Combine(Path.GetDirectoryName(typeof(StandInProjectorPlugin).Assembly.Location), DATA_FILE_NAME); }
        }

        public override RequestHandle DiscoveryProjector()
        {
            return Start(null);
        }

        public override RequestHandle GetDetailInfo(List<ProjectorInfoUpdater> projInfoUpdater)
        {
            List<string> ids = new List<string>();
            foreach (ProjectorInfoUpdater projector in projInfoUpdater)
            {
                if (projector.PluginID == PluginID)
                {
                    ids.Add(projector.ProjectorID);
                }
            }
            return Start(ids);
        }

        public override RequestStatus GetRequestStatus(RequestHandle reqHandle)
        {
            lock (m_Requests)
            {
                StandInRequest request;
                if (!m_Requests.TryGetValue(reqHandle, out request))
                {
                    return RequestStatus.None;
                }
                // The caller fetches the results right after it has seen the end.
                request.EndReported = request.Status != RequestStatus.Processing;
                return request.Status;
            }
        }

        public override List<ProjectorInfoUpdater> GetProjectorResult(RequestHandle reqHandle)
        {
            lock (m_Requests)
            {
                List<ProjectorInfoUpdater> results = new List<ProjectorInfoUpdater>();
                StandInRequest request;
                if (m_Requests.TryGetValue(reqHandle, out request))
                {
                    results.AddRange(request.Results);
                    request.Results.Clear();
                    if (request.EndReported)
                    {
                        m_Requests.Remove(reqHandle);
                    }
                }
                return results;
            }
        }

        public override void Cancel(RequestHandle reqHandle)
        {
            lock (m_Requests)
            {
                StandInRequest request;
                if (m_Requests.TryGetValue(reqHandle, out request))
                {
                    request.Status = RequestStatus.Cancel;
                    request.Results.Clear();
                }
            }
        }

        public override Form CreateDiscoverySettingForm()
        {
            Form form = new Form();
            form.Text = PluginName;
            return form;
        }

        public override ProtocolSettingControl CreateProtocolSettingControl(ProjectorInfoUpdater projInfoUpdater)
        {
            ProtocolSettingControl control = new ProtocolSettingControl();
            control.PluginID = PluginID;
            Label label = new Label();
            label.AutoSize = true;
            label.Text = projInfoUpdater.ProjectorID + " " + projInfoUpdater.IPAddress;
            control.Controls.Add(label);
            return control;
        }

        public override void Dispose()
        {
            lock (m_Requests)
            {
                m_Requests.Clear();
            }
        }

        /// <summary>
        /// Registers a new request and reads the data file on a thread-pool thread.
        /// ids null: discovery of every projector; else the detail of those projectors.
        /// </summary>
        private RequestHandle Start(List<string> ids)
        {
            StandInRequestHandle handle = new StandInRequestHandle(REQUEST_TIMEOUT);
            StandInRequest request = new StandInRequest();
            lock (m_Requests)
            {
                m_Requests.Add(handle, request);
            }
            ThreadPool.QueueUserWorkItem(delegate { Run(request, ids); });
            return handle;
        }

        private void Run(StandInRequest request, List<string> ids)
        {
            Dictionary<string, ProjectorInfoUpdater> found = new Dictionary<string, ProjectorInfoUpdater>();
            // Without the file no projector answers.
            string[] lines = File.Exists(DataFilePath) ? File.ReadAllLines(DataFilePath) : new string[0];
            foreach (string line in lines)
            {
                ProjectorInfoUpdater projector = Parse(line);
                if (projector != null && !found.ContainsKey(projector.ProjectorID))
                {
                    found.Add(projector.ProjectorID, projector);
                }
            }

            List<ProjectorInfoUpdater> results = new List<ProjectorInfoUpdater>();
            if (ids == null)
            {
                results.AddRange(found.Values);
            }
            else
            {
                foreach (string id in ids)
                {
                    ProjectorInfoUpdater projector;
                    if (!found.TryGetValue(id, out projector))
                    {
                        // The projector does not answer any more.
                        projector = new ProjectorInfoUpdater();
                        projector.ProjectorID = id;
                        projector.PluginID = PluginID;
                        projector.Status = DORLELIO.ProjectorManagerCommon.StatusEnum.DISCONNECT;
                    }
                    results.Add(projector);
                }
            }

            lock (m_Requests)
            {
                if (request.Status == RequestStatus.Processing)
                {
                    request.Results.AddRange(results);
                    request.Status = RequestStatus.Complete;
                }
            }
        }

        /// <summary>
        /// One line of the data file to a result, through the updater's setters.
        /// </summary>
        private ProjectorInfoUpdater Parse(string line)
        {
            if (line.Trim().Length == 0 || line.TrimStart().StartsWith("#"))
            {
                return null;
            }
            ProjectorInfoUpdater projector = new ProjectorInfoUpdater();
            foreach (string pair in line.Split(';'))
            {
                int index = pair.IndexOf('=');
                if (index <= 0)
                {
                    continue;
                }
                string name = pair.Substring(0, index).Trim();
                string text = pair.Substring(index + 1).Trim();
                PropertyInfo property = typeof(ProjectorInfoUpdater).GetProperty(name);
                // The comment belongs to the user and the plug-in id to this plug-in.
                if (property == null || !property.CanWrite || name == "Comment" || name == "PluginID")
                {
                    continue;
                }
                object value;
                if (property.PropertyType == typeof(IPAddress))
                {
                    value = IPAddress.Parse(text);
                }
                else if (property.PropertyType.IsEnum)
                {
                    value = Enum.Parse(property.PropertyType, text);
                }
                else if (property.PropertyType == typeof(string[]))
                {
                    value = text.Split(',');
                }
                else
                {
                    value = text;
                }
                property.SetValue(projector, value, null);
            }
            if (string.IsNullOrEmpty(projector.ProjectorID))
            {
                return null;
            }
            projector.PluginID = PluginID;
            return projector;
        }

        /// <summary>State of one request.</summary>
        private class StandInRequest
        {
            public RequestStatus Status = RequestStatus.Processing;
            public bool EndReported;
            public List<ProjectorInfoUpdater> Results = new List<ProjectorInfoUpdater>();
        }

        /// <summary>Handle of one request, with its timeout.</summary>
        private class StandInRequestHandle : RequestHandle
        {
            public StandInRequestHandle(uint timeout)
            {
                m_RequestTimeout = timeout;
            }
        }
    }
}
