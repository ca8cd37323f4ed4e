/*
 * Reports usage of a component to the telemetry library, tagged with the calling type's assembly
 * name, assembly version and an SDK group name. The constructor fixes the component and derives
 * the SDK name from a lookup table. Each Log call does nothing unless telemetry is globally
 * enabled. Otherwise, under a per-instance lock, the first call reads the assembly details once.
 * Every call then builds fresh options and tracks either a named feature or the component itself.
 */
using System;
using System.Collections.Generic;
using Syncfusion.Telemetry;

namespace Syncfusion.Windows.Forms
{
    /// <summary>
    /// Class to capture telemetry.
    /// </summary>
    internal class TelemetryService
    {
        #region Fields

        /// <summary>
        /// Telemetry configured or not.
        /// </summary>
        internal bool telemetryConfigured = false;

        /// <summary>
        /// Object to lock the internal thread.
        /// </summary>
        private readonly object s_telemetrySync = new object();

        /// <summary>
        /// Assembly Name.
        /// </summary>
        internal string assemblyName = string.Empty;

        /// <summary>
        /// SDK Version.
        /// </summary>
        internal string sdkVersion = string.Empty;

        /// <summary>
        /// SDK Name.
        /// </summary>
        internal string sdkName;

        /// <summary>
        /// Type.
        /// </summary>
        internal Type type;

        /// <summary>
        /// Component.
        /// </summary>
        internal ComponentName component;

        /// <summary>
        /// Collection of componentnames.
        /// </summary>
        private Dictionary<ComponentName, string> componentNameCollection = new Dictionary<ComponentName, string>
            {
                { ComponentName.Grid, "GridSDK" },
                { ComponentName.GridCalculations, "GridSDK" },
                { ComponentName.GridCard, "GridSDK" },
                { ComponentName.GridDataBinding, "GridSDK" },
                { ComponentName.GridGardenCalculations, "GridSDK" },
                { ComponentName.GridGroupDropArea, "GridSDK" },
                { ComponentName.GridPrinting, "GridSDK" },
                { ComponentName.Chart, "ChartSDK" },
                { ComponentName.Diagram, "DiagramSDK" },
                { ComponentName.ChartAxis, "ChartSDK" },
                { ComponentName.ChartChart, "ChartSDK" },
                { ComponentName.ChartIndicator, "ChartSDK" },
                { ComponentName.ChartPie, "ChartSDK" },
                { ComponentName.ChartSeries, "ChartSDK" },
                { ComponentName.ChartSeriesLegend, "ChartSDK" },
                { ComponentName.ChartTechnical, "ChartSDK" },
                { ComponentName.ChartTexture, "ChartSDK" },
                { ComponentName.ChartTrendLine, "ChartSDK" },
                { ComponentName.ChartZooming, "ChartSDK" },
                { ComponentName.SchedulerGanttChart, "SchedulerSDK" },
            };

        #endregion

        #region Constructor

        /// <summary>
        /// Components listed in the dictionary get their group name: for example,
        /// ComponentName.ChartPie gives "ChartSDK". Every other component falls back to "ESUISDK".
        /// The type is kept so that Log can read its assembly later.
        /// </summary>
        internal TelemetryService(Type type, ComponentName component)
        {
            this.type = type;
            this.component = component;
            if (this.componentNameCollection.ContainsKey(this.component))
            {
                this.sdkName = this.componentNameCollection[this.component];
            }
            else
            {
                this.sdkName = "ESUISDK";
            }
        }

        #endregion

        #region Internal Methods

        /// <summary>
        /// Function to log the telemetry.
        /// </summary>
        internal void Log(string featureName = null)
        {
            // This check comes before the lock, so a disabled state costs no locking and leaves
            // the instance unconfigured. Configuration then happens on the first call made while
            // telemetry is enabled.
            if (!Telemetry.Telemetry.IsTelemetryEnabled)
            {
                return;
            }

            // The lock object is an instance field, so it serializes Log calls on this service
            // only, not across services.
            lock (s_telemetrySync)
            {
                if (!telemetryConfigured)
                {
                    // Assembly metadata is read only if either field is still empty. Values
                    // already present in both fields are kept as they are.
                    if (string.IsNullOrEmpty(assemblyName) || string.IsNullOrEmpty(sdkVersion))
                    {
                        var assembly = type.Assembly;
                        if (assembly != null)
                        {
                            var assemblyName = assembly.GetName();
                            // Both fields are assigned together or not at all. If the name or
                            // version is missing they stay empty, yet telemetryConfigured is still
                            // set below, so the lookup is never retried.
                            if (assemblyName != null && assemblyName.Name != null && assemblyName.Version != null)
                            {
                                // The local assemblyName shadows the field here, so "this." is
                                // what writes the field.
                                this.assemblyName = assemblyName.Name.ToString();
                                this.sdkVersion = assemblyName.Version.ToString();
                            }
                        }
                    }

                    telemetryConfigured = true;
                }

                TelemetryOptions telemetryOptions = new TelemetryOptions()
                {
                    AssemblyName = this.assemblyName,
                    SdkVersion = this.sdkVersion,
                    SdkName = this.sdkName,
                };
                // Any non-null featureName is tracked as a feature of the component; null reports
                // the component alone.
                if (featureName != null)
                {
                    Telemetry.Telemetry.TrackFeature(featureName, component, telemetryOptions);
                }
                else
                {
                    Telemetry.Telemetry.TrackComponent(component, telemetryOptions);
                }
            }
        }
        #endregion
    }
}
