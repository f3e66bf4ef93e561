#pragma warning disable 1591, 1573, 0105, 0162

namespace SyncClipboard.WinUI3.Views
{
    public sealed partial class HistoryWindow : 
        global::Microsoft.UI.Xaml.Window, 
        global::SyncClipboard.Core.Interfaces.IWindow,
        global::System.IDisposable,
        global::Microsoft.UI.Xaml.Markup.IComponentConnector
    {
        private partial class HistoryWindow_obj31_Bindings :
            global::Microsoft.UI.Xaml.IDataTemplateExtension,
            global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent,
            global::Microsoft.UI.Xaml.Markup.IComponentConnector,
            IHistoryWindow_Bindings
        {
            private delegate void InvokeFunctionDelegate(int phase);

            [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2608")]
            [global::System.Diagnostics.DebuggerNonUserCode]
            private class HistoryWindow_obj31_BindingsTracking
            {
                private global::System.WeakReference<global::SyncClipboard.WinUI3.Views.HistoryWindow.HistoryWindow_obj31_Bindings> weakRefToBindingObj;
                private global::SyncClipboard.WinUI3.Views.HistoryListModeProxy cache_SyncClipboard_WinUI3_Views_HistoryListModeProxy_Current;

                public HistoryWindow_obj31_BindingsTracking(global::SyncClipboard.WinUI3.Views.HistoryWindow.HistoryWindow_obj31_Bindings obj)
                {
                    weakRefToBindingObj = new global::System.WeakReference<global::SyncClipboard.WinUI3.Views.HistoryWindow.HistoryWindow_obj31_Bindings>(obj);
                }

                public void PropertyChanged_(global::System.Object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    global::SyncClipboard.WinUI3.Views.HistoryWindow.HistoryWindow_obj31_Bindings bindings = TryGetBindingObject();
                    if (null != bindings)
                    {
                        string propName = e.PropertyName;
                        global::SyncClipboard.Core.ViewModels.Sub.HistoryRecordVM typedSender = sender as global::SyncClipboard.Core.ViewModels.Sub.HistoryRecordVM;
                        if (string.IsNullOrEmpty(propName))
                        {
                            // Updating all properties.
                            if (typedSender != null)
                            {
                                // Update properties.
                                bindings.Update_IsLocalFileReady(typedSender.IsLocalFileReady, DATA_CHANGED);
                                bindings.Update_IsSelected(typedSender.IsSelected, DATA_CHANGED);
                                bindings.Update_SyncState(typedSender.SyncState, DATA_CHANGED);
                                bindings.Update_RelativeTime(typedSender.RelativeTime, DATA_CHANGED);
                                bindings.Update_FullDateTime(typedSender.FullDateTime, DATA_CHANGED);
                                bindings.Update_PreviewTags(typedSender.PreviewTags, DATA_CHANGED);
                                bindings.Update_Title(typedSender.Title, DATA_CHANGED);
                                bindings.Update_HasTitle(typedSender.HasTitle, DATA_CHANGED);
                                bindings.Update_Type(typedSender.Type, DATA_CHANGED);
                                bindings.Update_FilePath(typedSender.FilePath, DATA_CHANGED);
                            }
                        }
                        else
                        {
                            switch (propName)
                            {
                                case "IsLocalFileReady":
                                    if (typedSender != null)
                                    {
                                        bindings.Update_IsLocalFileReady(typedSender.IsLocalFileReady, DATA_CHANGED);
                                    }
                                    break;
                                case "IsSelected":
                                    if (typedSender != null)
                                    {
                                        bindings.Update_IsSelected(typedSender.IsSelected, DATA_CHANGED);
                                    }
                                    break;
                                case "SyncState":
                                    if (typedSender != null)
                                    {
                                        bindings.Update_SyncState(typedSender.SyncState, DATA_CHANGED);
                                    }
                                    break;
                                case "RelativeTime":
                                    if (typedSender != null)
                                    {
                                        bindings.Update_RelativeTime(typedSender.RelativeTime, DATA_CHANGED);
                                    }
                                    break;
                                case "FullDateTime":
                                    if (typedSender != null)
                                    {
                                        bindings.Update_FullDateTime(typedSender.FullDateTime, DATA_CHANGED);
                                    }
                                    break;
                                case "PreviewTags":
                                    if (typedSender != null)
                                    {
                                        bindings.Update_PreviewTags(typedSender.PreviewTags, DATA_CHANGED);
                                    }
                                    break;
                                case "Title":
                                    if (typedSender != null)
                                    {
                                        bindings.Update_Title(typedSender.Title, DATA_CHANGED);
                                    }
                                    break;
                                case "HasTitle":
                                    if (typedSender != null)
                                    {
                                        bindings.Update_HasTitle(typedSender.HasTitle, DATA_CHANGED);
                                    }
                                    break;
                                case "Type":
                                    if (typedSender != null)
                                    {
                                        bindings.Update_Type(typedSender.Type, DATA_CHANGED);
                                    }
                                    break;
                                case "FilePath":
                                    if (typedSender != null)
                                    {
                                        bindings.Update_FilePath(typedSender.FilePath, DATA_CHANGED);
                                    }
                                    break;
                            }
                        }
                        bindings.CompleteUpdate(DATA_CHANGED);
                    }
                }

                public void UpdateChildListeners_(global::SyncClipboard.Core.ViewModels.Sub.HistoryRecordVM obj)
                {
                    global::SyncClipboard.WinUI3.Views.HistoryWindow.HistoryWindow_obj31_Bindings bindings = TryGetBindingObject();
                    if (null != bindings)
                    {
                        // Remove tracking objects for INotifyPropertyChanged objects.
                        if (null != bindings.dataRoot)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged) bindings.dataRoot).PropertyChanged -= PropertyChanged_;
                        }

                        if (null != obj)
                        {
                            bindings.dataRoot = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged) obj).PropertyChanged += PropertyChanged_;
                        }
                    }
                }

                public void ReleaseAllListeners()
                {
                    UpdateChildListeners_(null);
                    UpdateChildListeners_SyncClipboard_WinUI3_Views_HistoryListModeProxy_Current(null);
                }

                // Tracking for nested binding paths.
                public void PropertyChanged_SyncClipboard_WinUI3_Views_HistoryListModeProxy_Current(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    global::SyncClipboard.WinUI3.Views.HistoryWindow.HistoryWindow_obj31_Bindings bindings = TryGetBindingObject();
                    if (null != bindings)
                    {
                        string propName = e.PropertyName;
                        global::SyncClipboard.WinUI3.Views.HistoryListModeProxy typedSender = sender as global::SyncClipboard.WinUI3.Views.HistoryListModeProxy;
                        if (string.IsNullOrEmpty(propName))
                        {
                            // Updating all properties.
                            if (typedSender != null)
                            {
                                // Update properties.
                                bindings.Update_SyncClipboard_WinUI3_Views_HistoryListModeProxy_Current_IsMultiSelecting(typedSender.IsMultiSelecting, DATA_CHANGED);
                                bindings.Update_SyncClipboard_WinUI3_Views_HistoryListModeProxy_Current_IsCompactListMode(typedSender.IsCompactListMode, DATA_CHANGED);
                            }
                        }
                        else
                        {
                            switch (propName)
                            {
                                case "IsMultiSelecting":
                                    if (typedSender != null)
                                    {
                                        bindings.Update_SyncClipboard_WinUI3_Views_HistoryListModeProxy_Current_IsMultiSelecting(typedSender.IsMultiSelecting, DATA_CHANGED);
                                    }
                                    break;
                                case "IsCompactListMode":
                                    if (typedSender != null)
                                    {
                                        bindings.Update_SyncClipboard_WinUI3_Views_HistoryListModeProxy_Current_IsCompactListMode(typedSender.IsCompactListMode, DATA_CHANGED);
                                    }
                                    break;
                            }
                        }
                        bindings.CompleteUpdate(DATA_CHANGED);
                    }
                }

                public void UpdateChildListeners_SyncClipboard_WinUI3_Views_HistoryListModeProxy_Current(global::SyncClipboard.WinUI3.Views.HistoryListModeProxy obj)
                {
                    if (obj != cache_SyncClipboard_WinUI3_Views_HistoryListModeProxy_Current)
                    {
                        if (cache_SyncClipboard_WinUI3_Views_HistoryListModeProxy_Current != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged) cache_SyncClipboard_WinUI3_Views_HistoryListModeProxy_Current).PropertyChanged -= PropertyChanged_SyncClipboard_WinUI3_Views_HistoryListModeProxy_Current;
                            cache_SyncClipboard_WinUI3_Views_HistoryListModeProxy_Current = null;
                        }
                        if (obj != null)
                        {
                            cache_SyncClipboard_WinUI3_Views_HistoryListModeProxy_Current = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged) obj).PropertyChanged += PropertyChanged_SyncClipboard_WinUI3_Views_HistoryListModeProxy_Current;
                        }
                    }
                }

                public global::SyncClipboard.WinUI3.Views.HistoryWindow.HistoryWindow_obj31_Bindings TryGetBindingObject()
                {
                    global::SyncClipboard.WinUI3.Views.HistoryWindow.HistoryWindow_obj31_Bindings bindings = null;
                    if (weakRefToBindingObj != null)
                    {
                        weakRefToBindingObj.TryGetTarget(out bindings);
                        if (bindings == null)
                        {
                            weakRefToBindingObj = null;
                            ReleaseAllListeners();
                        }
                    }
                    return bindings;
                }
            }
            public void DataContextChangedHandler(global::Microsoft.UI.Xaml.FrameworkElement sender, global::Microsoft.UI.Xaml.DataContextChangedEventArgs args)
            {
                if (SetDataRoot(args.NewValue))
                {
                    Update();
                }
            }
            public int ProcessBindings(global::Microsoft.UI.Xaml.Controls.ContainerContentChangingEventArgs args)
            {
                int nextPhase = -1;
                ProcessBindings(args.Item, args.ItemIndex, (int)(args.Phase), out nextPhase);
                return nextPhase;
            }
            public void ResetTemplate()
            {
                Recycle();
            }
            public void ProcessBindings(object item, int itemIndex, int phase, out int nextPhase)
            {
                nextPhase = -1;
                if (phase == 0)
                {
                    nextPhase = -1;
                    SetDataRoot(item);
                    if (!removedDataContextHandler)
                    {
                        removedDataContextHandler = true;
                        global::Microsoft.UI.Xaml.Controls.Grid element0 = obj31.Target as global::Microsoft.UI.Xaml.Controls.Grid;
                        if (element0 != null)
                        {
                            element0.DataContextChanged -= DataContextChangedHandler;
                        }
                    }
                    initialized = true;
                }
                Update_(global::WinRT.CastExtensions.As<global::SyncClipboard.Core.ViewModels.Sub.HistoryRecordVM>(item), (1 << (int)phase));

            }

            public void Recycle()
            {
                bindingsTracking.ReleaseAllListeners();

            }

            // IHistoryWindow_Bindings

            public void Initialize()
            {
                if (!initialized)
                {
                    Update();
                }
            }
            
            public void Update()
            {
                this.Update_(dataRoot, NOT_PHASED);
                initialized = true;
            }

            public void StopTracking()
            {
                bindingsTracking.ReleaseAllListeners();
                initialized = false;
            }

            public void DisconnectUnloadedObject(int connectionId)
            {
                throw new global::System.ArgumentException("No unloadable elements to disconnect.");
            }

            public bool SetDataRoot(object newDataRoot)
            {
                bindingsTracking.ReleaseAllListeners();
                if (newDataRoot != null)
                {
                    dataRoot = global::WinRT.CastExtensions.As<global::SyncClipboard.Core.ViewModels.Sub.HistoryRecordVM>(newDataRoot);
                    return true;
                }
                return false;
            }
            private bool TryGet_IsLocalFileReady(out bool val)
            {
                global::SyncClipboard.Core.ViewModels.Sub.HistoryRecordVM obj;
                if (TryGet_(out obj) && obj != null)
                {
                    val = obj.IsLocalFileReady;
                    return true;
                }
                val = false;
                return false;
            }
            private bool TryGet_(out global::SyncClipboard.Core.ViewModels.Sub.HistoryRecordVM val)
            {
                val = dataRoot;
                return true;
            }
            private bool TryGet_SyncClipboard_WinUI3_Views_HistoryListModeProxy_Current_IsMultiSelecting(out bool val)
            {
                global::SyncClipboard.WinUI3.Views.HistoryListModeProxy obj;
                if (TryGet_SyncClipboard_WinUI3_Views_HistoryListModeProxy_Current(out obj) && obj != null)
                {
                    val = obj.IsMultiSelecting;
                    return true;
                }
                val = false;
                return false;
            }
            private bool TryGet_SyncClipboard_WinUI3_Views_HistoryListModeProxy_Current(out global::SyncClipboard.WinUI3.Views.HistoryListModeProxy val)
            {
                val = global::SyncClipboard.WinUI3.Views.HistoryListModeProxy.Current;
                return true;
            }
            private bool TryGet_SyncState(out global::SyncClipboard.Core.Models.SyncStatus val)
            {
                global::SyncClipboard.Core.ViewModels.Sub.HistoryRecordVM obj;
                if (TryGet_(out obj) && obj != null)
                {
                    val = obj.SyncState;
                    return true;
                }
                val = global::SyncClipboard.Core.Models.SyncStatus.None;
                return false;
            }
            private bool TryGet_HasTitle(out bool val)
            {
                global::SyncClipboard.Core.ViewModels.Sub.HistoryRecordVM obj;
                if (TryGet_(out obj) && obj != null)
                {
                    val = obj.HasTitle;
                    return true;
                }
                val = false;
                return false;
            }
            private bool TryGet_SyncClipboard_WinUI3_Views_HistoryListModeProxy_Current_IsCompactListMode(out bool val)
            {
                global::SyncClipboard.WinUI3.Views.HistoryListModeProxy obj;
                if (TryGet_SyncClipboard_WinUI3_Views_HistoryListModeProxy_Current(out obj) && obj != null)
                {
                    val = obj.IsCompactListMode;
                    return true;
                }
                val = false;
                return false;
            }
            private bool TryGet_Type(out global::SyncClipboard.Shared.Profiles.ProfileType val)
            {
                global::SyncClipboard.Core.ViewModels.Sub.HistoryRecordVM obj;
                if (TryGet_(out obj) && obj != null)
                {
                    val = obj.Type;
                    return true;
                }
                val = global::SyncClipboard.Shared.Profiles.ProfileType.None;
                return false;
            }
            private bool TryGet_FilePath(out string[] val)
            {
                global::SyncClipboard.Core.ViewModels.Sub.HistoryRecordVM obj;
                if (TryGet_(out obj) && obj != null)
                {
                    val = obj.FilePath;
                    return true;
                }
                val = null;
                return false;
            }
            private void Invoke_SyncClipboard_WinUI3_ValueConverters_ConvertMethod_M_LocalFileReadyToOpacity_1817510874(int phase)
            {
                bool obj;
                if (TryGet_IsLocalFileReady(out obj))
                {
                    double specializedVal = global::SyncClipboard.WinUI3.ValueConverters.ConvertMethod.LocalFileReadyToOpacity(obj);
                    if (((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0) && obj31.Target as global::Microsoft.UI.Xaml.Controls.Grid != null)
                    {
                        global::SyncClipboard.WinUI3.Views.HistoryWindow.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Opacity(obj31.Target as global::Microsoft.UI.Xaml.Controls.Grid, specializedVal);
                    }
                }
            }
            private void Invoke_SyncClipboard_WinUI3_ValueConverters_ConvertMethod_M_BoolToVisibility_4208753810(int phase)
            {
                bool obj;
                if (TryGet_SyncClipboard_WinUI3_Views_HistoryListModeProxy_Current_IsMultiSelecting(out obj))
                {
                    global::Microsoft.UI.Xaml.Visibility specializedVal = global::SyncClipboard.WinUI3.ValueConverters.ConvertMethod.BoolToVisibility(obj);
                    if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                    {
                        global::SyncClipboard.WinUI3.Views.HistoryWindow.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj32, specializedVal);
                    }
                }
            }
            private void Invoke_SyncClipboard_WinUI3_ValueConverters_ConvertMethod_M_SyncStateToBrush_2295083018(int phase)
            {
                global::SyncClipboard.Core.Models.SyncStatus obj;
                if (TryGet_SyncState(out obj))
                {
                    global::Microsoft.UI.Xaml.Media.SolidColorBrush specializedVal = global::SyncClipboard.WinUI3.ValueConverters.ConvertMethod.SyncStateToBrush(obj);
                    if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                    {
                        global::SyncClipboard.WinUI3.Views.HistoryWindow.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Border_Background(obj33, specializedVal, null);
                    }
                }
            }
            private void Invoke_SyncClipboard_WinUI3_ValueConverters_ConvertMethod_M_SyncStateToText_2295083018(int phase)
            {
                global::SyncClipboard.Core.Models.SyncStatus obj;
                if (TryGet_SyncState(out obj))
                {
                    string specializedVal = global::SyncClipboard.WinUI3.ValueConverters.ConvertMethod.SyncStateToText(obj);
                    if ((phase & ((1 << 0) | NOT_PHASED)) != 0)
                    {
                        global::SyncClipboard.WinUI3.Views.HistoryWindow.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ToolTipService_ToolTip(obj33, specializedVal, null);
                    }
                }
            }
            private void Invoke_SyncClipboard_WinUI3_ValueConverters_ConvertMethod_M_BoolToVisibility_2362529984(int phase)
            {
                bool obj;
                if (TryGet_HasTitle(out obj))
                {
                    global::Microsoft.UI.Xaml.Visibility specializedVal = global::SyncClipboard.WinUI3.ValueConverters.ConvertMethod.BoolToVisibility(obj);
                    if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                    {
                        global::SyncClipboard.WinUI3.Views.HistoryWindow.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj37, specializedVal);
                    }
                }
            }
            private void Invoke_SyncClipboard_WinUI3_ValueConverters_ConvertMethod_M_HistorySummaryVisibility_751513073(int phase)
            {
                bool obj;
                bool obj1;
                if (TryGet_HasTitle(out obj) && TryGet_SyncClipboard_WinUI3_Views_HistoryListModeProxy_Current_IsCompactListMode(out obj1))
                {
                    global::Microsoft.UI.Xaml.Visibility specializedVal = global::SyncClipboard.WinUI3.ValueConverters.ConvertMethod.HistorySummaryVisibility(obj, obj1);
                    if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                    {
                        global::SyncClipboard.WinUI3.Views.HistoryWindow.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj38, specializedVal);
                    }
                }
            }
            private void Invoke_SyncClipboard_WinUI3_ValueConverters_ConvertMethod_M_HistoryRecordToHugeiconsGeometry_1610206875(int phase)
            {
                global::SyncClipboard.Shared.Profiles.ProfileType obj;
                string[] obj1;
                if (TryGet_Type(out obj) && TryGet_FilePath(out obj1))
                {
                    global::Microsoft.UI.Xaml.Media.Geometry specializedVal = global::SyncClipboard.WinUI3.ValueConverters.ConvertMethod.HistoryRecordToHugeiconsGeometry(obj, obj1);
                    if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                    {
                        global::SyncClipboard.WinUI3.Views.HistoryWindow.XamlBindingSetters.Set_Microsoft_UI_Xaml_Shapes_Path_Data(obj39, specializedVal, null);
                    }
                }
            }
            private void CompleteUpdate(int phase)
            {
                global::System.Collections.Generic.Dictionary <string, HistoryWindow_obj31_Bindings.InvokeFunctionDelegate> currentPendingFunctionBindings = PendingFunctionBindings;
                PendingFunctionBindings = new global::System.Collections.Generic.Dictionary<string, HistoryWindow_obj31_Bindings.InvokeFunctionDelegate>();
                foreach (InvokeFunctionDelegate invokeFunction in currentPendingFunctionBindings.Values)
                {
                    invokeFunction(phase);
                }
            }

            private void Update_(global::SyncClipboard.Core.ViewModels.Sub.HistoryRecordVM obj, int phase)
            {
                bindingsTracking.UpdateChildListeners_(obj);
                if (obj != null && (phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    Update_IsLocalFileReady(obj.IsLocalFileReady, phase);
                    Update_IsSelected(obj.IsSelected, phase);
                    Update_SyncState(obj.SyncState, phase);
                    Update_RelativeTime(obj.RelativeTime, phase);
                    Update_FullDateTime(obj.FullDateTime, phase);
                    Update_PreviewTags(obj.PreviewTags, phase);
                    Update_Title(obj.Title, phase);
                    Update_HasTitle(obj.HasTitle, phase);
                    Update_Type(obj.Type, phase);
                    Update_FilePath(obj.FilePath, phase);
                }
                if ((phase & ((1 << 0) | NOT_PHASED)) != 0)
                {
                    global::SyncClipboard.WinUI3.Views.HistoryWindow.XamlBindingSetters.Set_SyncClipboard_WinUI3_Views_RecordControlBar_Record(obj35, obj, null);
                    global::SyncClipboard.WinUI3.Views.HistoryWindow.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ContentControl_Content(obj38, obj, null);
                }
                Update_SyncClipboard_WinUI3_ValueConverters_ConvertMethod_M_LocalFileReadyToOpacity_1817510874(phase);
                Update_SyncClipboard_WinUI3_Views_HistoryListModeProxy_Current(global::SyncClipboard.WinUI3.Views.HistoryListModeProxy.Current, phase);
                Update_SyncClipboard_WinUI3_ValueConverters_ConvertMethod_M_BoolToVisibility_4208753810(phase);
                Update_SyncClipboard_WinUI3_ValueConverters_ConvertMethod_M_SyncStateToBrush_2295083018(phase);
                Update_SyncClipboard_WinUI3_ValueConverters_ConvertMethod_M_SyncStateToText_2295083018(phase);
                Update_SyncClipboard_WinUI3_ValueConverters_ConvertMethod_M_BoolToVisibility_2362529984(phase);
                Update_SyncClipboard_WinUI3_ValueConverters_ConvertMethod_M_HistorySummaryVisibility_751513073(phase);
                Update_SyncClipboard_WinUI3_ValueConverters_ConvertMethod_M_HistoryRecordToHugeiconsGeometry_1610206875(phase);
                CompleteUpdate(phase);
            }

            private void Update_IsLocalFileReady(bool obj, int phase)
            {
                Update_SyncClipboard_WinUI3_ValueConverters_ConvertMethod_M_LocalFileReadyToOpacity_1817510874(phase);
            }
            private void Update_SyncClipboard_WinUI3_ValueConverters_ConvertMethod_M_LocalFileReadyToOpacity_1817510874(int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    PendingFunctionBindings["SyncClipboard_WinUI3_ValueConverters_ConvertMethod_M_LocalFileReadyToOpacity_1817510874"] = Invoke_SyncClipboard_WinUI3_ValueConverters_ConvertMethod_M_LocalFileReadyToOpacity_1817510874;
                }
            }

            private void Update_IsSelected(bool obj, int phase)
            {
                if((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    global::SyncClipboard.WinUI3.Views.HistoryWindow.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_ToggleButton_IsChecked(obj32, obj, null);
                }
            }
            private void Update_SyncClipboard_WinUI3_Views_HistoryListModeProxy_Current(global::SyncClipboard.WinUI3.Views.HistoryListModeProxy obj, int phase)
            {
                bindingsTracking.UpdateChildListeners_SyncClipboard_WinUI3_Views_HistoryListModeProxy_Current(obj);
                if (obj != null && (phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    Update_SyncClipboard_WinUI3_Views_HistoryListModeProxy_Current_IsMultiSelecting(obj.IsMultiSelecting, phase);
                    Update_SyncClipboard_WinUI3_Views_HistoryListModeProxy_Current_IsCompactListMode(obj.IsCompactListMode, phase);
                }
            }
            private void Update_SyncClipboard_WinUI3_Views_HistoryListModeProxy_Current_IsMultiSelecting(bool obj, int phase)
            {
                Update_SyncClipboard_WinUI3_ValueConverters_ConvertMethod_M_BoolToVisibility_4208753810(phase);
            }
            private void Update_SyncClipboard_WinUI3_ValueConverters_ConvertMethod_M_BoolToVisibility_4208753810(int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    PendingFunctionBindings["SyncClipboard_WinUI3_ValueConverters_ConvertMethod_M_BoolToVisibility_4208753810"] = Invoke_SyncClipboard_WinUI3_ValueConverters_ConvertMethod_M_BoolToVisibility_4208753810;
                }
            }

            private void Update_SyncState(global::SyncClipboard.Core.Models.SyncStatus obj, int phase)
            {
                Update_SyncClipboard_WinUI3_ValueConverters_ConvertMethod_M_SyncStateToBrush_2295083018(phase);
                Update_SyncClipboard_WinUI3_ValueConverters_ConvertMethod_M_SyncStateToText_2295083018(phase);
            }
            private void Update_SyncClipboard_WinUI3_ValueConverters_ConvertMethod_M_SyncStateToBrush_2295083018(int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    PendingFunctionBindings["SyncClipboard_WinUI3_ValueConverters_ConvertMethod_M_SyncStateToBrush_2295083018"] = Invoke_SyncClipboard_WinUI3_ValueConverters_ConvertMethod_M_SyncStateToBrush_2295083018;
                }
            }
            private void Update_SyncClipboard_WinUI3_ValueConverters_ConvertMethod_M_SyncStateToText_2295083018(int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED)) != 0)
                {
                    PendingFunctionBindings["SyncClipboard_WinUI3_ValueConverters_ConvertMethod_M_SyncStateToText_2295083018"] = Invoke_SyncClipboard_WinUI3_ValueConverters_ConvertMethod_M_SyncStateToText_2295083018;
                }
            }

            private void Update_RelativeTime(string obj, int phase)
            {
                if((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    global::SyncClipboard.WinUI3.Views.HistoryWindow.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj34, obj, null);
                }
            }

            private void Update_FullDateTime(string obj, int phase)
            {
                if((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    global::SyncClipboard.WinUI3.Views.HistoryWindow.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ToolTipService_ToolTip(obj34, obj, null);
                }
            }

            private void Update_PreviewTags(global::System.Collections.Generic.IEnumerable<global::SyncClipboard.Core.ViewModels.Sub.HistoryPreviewTag> obj, int phase)
            {
                if((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    global::SyncClipboard.WinUI3.Views.HistoryWindow.XamlBindingSetters.Set_SyncClipboard_WinUI3_Controls_HistoryInlineTagsView_Tags(obj36, obj, null);
                }
            }

            private void Update_Title(string obj, int phase)
            {
                if((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    global::SyncClipboard.WinUI3.Views.HistoryWindow.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj37, obj, null);
                }
            }

            private void Update_HasTitle(bool obj, int phase)
            {
                Update_SyncClipboard_WinUI3_ValueConverters_ConvertMethod_M_BoolToVisibility_2362529984(phase);
                Update_SyncClipboard_WinUI3_ValueConverters_ConvertMethod_M_HistorySummaryVisibility_751513073(phase);
            }
            private void Update_SyncClipboard_WinUI3_ValueConverters_ConvertMethod_M_BoolToVisibility_2362529984(int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    PendingFunctionBindings["SyncClipboard_WinUI3_ValueConverters_ConvertMethod_M_BoolToVisibility_2362529984"] = Invoke_SyncClipboard_WinUI3_ValueConverters_ConvertMethod_M_BoolToVisibility_2362529984;
                }
            }
            private void Update_SyncClipboard_WinUI3_Views_HistoryListModeProxy_Current_IsCompactListMode(bool obj, int phase)
            {
                Update_SyncClipboard_WinUI3_ValueConverters_ConvertMethod_M_HistorySummaryVisibility_751513073(phase);
            }
            private void Update_SyncClipboard_WinUI3_ValueConverters_ConvertMethod_M_HistorySummaryVisibility_751513073(int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    PendingFunctionBindings["SyncClipboard_WinUI3_ValueConverters_ConvertMethod_M_HistorySummaryVisibility_751513073"] = Invoke_SyncClipboard_WinUI3_ValueConverters_ConvertMethod_M_HistorySummaryVisibility_751513073;
                }
            }

            private void Update_Type(global::SyncClipboard.Shared.Profiles.ProfileType obj, int phase)
            {
                Update_SyncClipboard_WinUI3_ValueConverters_ConvertMethod_M_HistoryRecordToHugeiconsGeometry_1610206875(phase);
            }
            private void Update_FilePath(string[] obj, int phase)
            {
                if (obj != null )
                {
                    Update_SyncClipboard_WinUI3_ValueConverters_ConvertMethod_M_HistoryRecordToHugeiconsGeometry_1610206875(phase);
                }
            }
            private void Update_SyncClipboard_WinUI3_ValueConverters_ConvertMethod_M_HistoryRecordToHugeiconsGeometry_1610206875(int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    PendingFunctionBindings["SyncClipboard_WinUI3_ValueConverters_ConvertMethod_M_HistoryRecordToHugeiconsGeometry_1610206875"] = Invoke_SyncClipboard_WinUI3_ValueConverters_ConvertMethod_M_HistoryRecordToHugeiconsGeometry_1610206875;
                }
            }
        }
    }
}
