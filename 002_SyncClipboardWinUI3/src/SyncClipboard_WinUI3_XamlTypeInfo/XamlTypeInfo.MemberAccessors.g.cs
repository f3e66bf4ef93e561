namespace SyncClipboard.WinUI3.SyncClipboard_WinUI3_XamlTypeInfo
{
    internal partial class XamlTypeInfoProvider
    {
        private object get_81_BoolToObjectConverter_TrueValue(object instance)
        {
            return ((global::CommunityToolkit.WinUI.Converters.BoolToObjectConverter)instance).TrueValue;
        }
        private void set_81_BoolToObjectConverter_TrueValue(object instance, object Value)
        {
            ((global::CommunityToolkit.WinUI.Converters.BoolToObjectConverter)instance).TrueValue = Value;
        }
        private object get_82_BoolToObjectConverter_FalseValue(object instance)
        {
            return ((global::CommunityToolkit.WinUI.Converters.BoolToObjectConverter)instance).FalseValue;
        }
        private void set_82_BoolToObjectConverter_FalseValue(object instance, object Value)
        {
            ((global::CommunityToolkit.WinUI.Converters.BoolToObjectConverter)instance).FalseValue = Value;
        }
        private object get_83_HotkeyEditDialog_Hotkey(object instance)
        {
            return ((global::SyncClipboard.WinUI3.Views.HotkeyEditDialog)instance).Hotkey;
        }
        private void set_83_HotkeyEditDialog_Hotkey(object instance, object Value)
        {
            ((global::SyncClipboard.WinUI3.Views.HotkeyEditDialog)instance).Hotkey = (global::SyncClipboard.Core.Models.Keyboard.Hotkey)Value;
        }
        private object get_84_HotkeyEditDialog_IsError(object instance)
        {
            return ((global::SyncClipboard.WinUI3.Views.HotkeyEditDialog)instance).IsError;
        }
        private void set_84_HotkeyEditDialog_IsError(object instance, object Value)
        {
            ((global::SyncClipboard.WinUI3.Views.HotkeyEditDialog)instance).IsError = (bool)Value;
        }
        private object get_85_HotkeyEditDialog_SaveCommand(object instance)
        {
            return ((global::SyncClipboard.WinUI3.Views.HotkeyEditDialog)instance).SaveCommand;
        }
        private void set_85_HotkeyEditDialog_SaveCommand(object instance, object Value)
        {
            ((global::SyncClipboard.WinUI3.Views.HotkeyEditDialog)instance).SaveCommand = (global::System.Windows.Input.ICommand)Value;
        }
        private object get_86_HotkeyEditDialog_ErrorMessage(object instance)
        {
            return ((global::SyncClipboard.WinUI3.Views.HotkeyEditDialog)instance).ErrorMessage;
        }
        private void set_86_HotkeyEditDialog_ErrorMessage(object instance, object Value)
        {
            ((global::SyncClipboard.WinUI3.Views.HotkeyEditDialog)instance).ErrorMessage = (string)Value;
        }
        private object get_87_HotkeyViewer_Hotkey(object instance)
        {
            return ((global::SyncClipboard.WinUI3.Views.HotkeyViewer)instance).Hotkey;
        }
        private void set_87_HotkeyViewer_Hotkey(object instance, object Value)
        {
            ((global::SyncClipboard.WinUI3.Views.HotkeyViewer)instance).Hotkey = (global::SyncClipboard.Core.Models.Keyboard.Hotkey)Value;
        }
        private object get_88_HotkeyViewer_IsError(object instance)
        {
            return ((global::SyncClipboard.WinUI3.Views.HotkeyViewer)instance).IsError;
        }
        private void set_88_HotkeyViewer_IsError(object instance, object Value)
        {
            ((global::SyncClipboard.WinUI3.Views.HotkeyViewer)instance).IsError = (bool)Value;
        }
        private object get_89_HistoryTagBarSettingsDialog_Model(object instance)
        {
            return ((global::SyncClipboard.WinUI3.Views.HistoryTagBarSettingsDialog)instance).Model;
        }
        private object get_90_HistoryTagPickerView_ViewModel(object instance)
        {
            return ((global::SyncClipboard.WinUI3.Views.HistoryTagPickerView)instance).ViewModel;
        }
        private object get_91_ClipboardViewerTemplateSelector_Normal(object instance)
        {
            return ((global::SyncClipboard.WinUI3.Views.ClipboardViewerTemplateSelector)instance).Normal;
        }
        private void set_91_ClipboardViewerTemplateSelector_Normal(object instance, object Value)
        {
            ((global::SyncClipboard.WinUI3.Views.ClipboardViewerTemplateSelector)instance).Normal = (global::Microsoft.UI.Xaml.DataTemplate)Value;
        }
        private object get_92_ClipboardViewerTemplateSelector_Image(object instance)
        {
            return ((global::SyncClipboard.WinUI3.Views.ClipboardViewerTemplateSelector)instance).Image;
        }
        private void set_92_ClipboardViewerTemplateSelector_Image(object instance, object Value)
        {
            ((global::SyncClipboard.WinUI3.Views.ClipboardViewerTemplateSelector)instance).Image = (global::Microsoft.UI.Xaml.DataTemplate)Value;
        }
        private object get_93_FontScaleProxy_FontSize(object instance)
        {
            return ((global::SyncClipboard.WinUI3.Views.FontScaleProxy)instance).FontSize;
        }
        private object get_94_PreviewImageLoader_IsThumbnail(object instance)
        {
            return global::SyncClipboard.WinUI3.Controls.PreviewImageLoader.GetIsThumbnail((global::Microsoft.UI.Xaml.Controls.Image)instance);
        }
        private void set_94_PreviewImageLoader_IsThumbnail(object instance, object Value)
        {
            global::SyncClipboard.WinUI3.Controls.PreviewImageLoader.SetIsThumbnail((global::Microsoft.UI.Xaml.Controls.Image)instance, (bool)Value);
        }
        private object get_95_PreviewImageLoader_FilePath(object instance)
        {
            return global::SyncClipboard.WinUI3.Controls.PreviewImageLoader.GetFilePath((global::Microsoft.UI.Xaml.Controls.Image)instance);
        }
        private void set_95_PreviewImageLoader_FilePath(object instance, object Value)
        {
            global::SyncClipboard.WinUI3.Controls.PreviewImageLoader.SetFilePath((global::Microsoft.UI.Xaml.Controls.Image)instance, (string)Value);
        }
        private object get_96_HistoryListView_SuppressPointerSelection(object instance)
        {
            return ((global::SyncClipboard.WinUI3.Controls.HistoryListView)instance).SuppressPointerSelection;
        }
        private void set_96_HistoryListView_SuppressPointerSelection(object instance, object Value)
        {
            ((global::SyncClipboard.WinUI3.Controls.HistoryListView)instance).SuppressPointerSelection = (bool)Value;
        }
        private object get_97_DockPanel_LastChildFill(object instance)
        {
            return ((global::CommunityToolkit.WinUI.Controls.DockPanel)instance).LastChildFill;
        }
        private void set_97_DockPanel_LastChildFill(object instance, object Value)
        {
            ((global::CommunityToolkit.WinUI.Controls.DockPanel)instance).LastChildFill = (bool)Value;
        }
        private object get_98_DockPanel_Padding(object instance)
        {
            return ((global::CommunityToolkit.WinUI.Controls.DockPanel)instance).Padding;
        }
        private void set_98_DockPanel_Padding(object instance, object Value)
        {
            ((global::CommunityToolkit.WinUI.Controls.DockPanel)instance).Padding = (global::Microsoft.UI.Xaml.Thickness)Value;
        }
        private object get_99_DockPanel_HorizontalSpacing(object instance)
        {
            return ((global::CommunityToolkit.WinUI.Controls.DockPanel)instance).HorizontalSpacing;
        }
        private void set_99_DockPanel_HorizontalSpacing(object instance, object Value)
        {
            ((global::CommunityToolkit.WinUI.Controls.DockPanel)instance).HorizontalSpacing = (double)Value;
        }
        private object get_100_DockPanel_VerticalSpacing(object instance)
        {
            return ((global::CommunityToolkit.WinUI.Controls.DockPanel)instance).VerticalSpacing;
        }
        private void set_100_DockPanel_VerticalSpacing(object instance, object Value)
        {
            ((global::CommunityToolkit.WinUI.Controls.DockPanel)instance).VerticalSpacing = (double)Value;
        }
        private object get_101_DockPanel_Dock(object instance)
        {
            return global::CommunityToolkit.WinUI.Controls.DockPanel.GetDock((global::Microsoft.UI.Xaml.FrameworkElement)instance);
        }
        private void set_101_DockPanel_Dock(object instance, object Value)
        {
            global::CommunityToolkit.WinUI.Controls.DockPanel.SetDock((global::Microsoft.UI.Xaml.FrameworkElement)instance, (global::CommunityToolkit.WinUI.Controls.Dock)Value);
        }
        private object get_102_HistoryInlineTagsView_Tags(object instance)
        {
            return ((global::SyncClipboard.WinUI3.Controls.HistoryInlineTagsView)instance).Tags;
        }
        private void set_102_HistoryInlineTagsView_Tags(object instance, object Value)
        {
            ((global::SyncClipboard.WinUI3.Controls.HistoryInlineTagsView)instance).Tags = (global::System.Collections.Generic.IEnumerable<global::SyncClipboard.Core.ViewModels.Sub.HistoryPreviewTag>)Value;
        }
        private object get_103_HistoryInlineTagsView_OverflowTemplate(object instance)
        {
            return ((global::SyncClipboard.WinUI3.Controls.HistoryInlineTagsView)instance).OverflowTemplate;
        }
        private void set_103_HistoryInlineTagsView_OverflowTemplate(object instance, object Value)
        {
            ((global::SyncClipboard.WinUI3.Controls.HistoryInlineTagsView)instance).OverflowTemplate = (global::Microsoft.UI.Xaml.DataTemplate)Value;
        }
        private object get_104_HistoryInlineTagsView_PinnedTags(object instance)
        {
            return ((global::SyncClipboard.WinUI3.Controls.HistoryInlineTagsView)instance).PinnedTags;
        }
        private void set_104_HistoryInlineTagsView_PinnedTags(object instance, object Value)
        {
            ((global::SyncClipboard.WinUI3.Controls.HistoryInlineTagsView)instance).PinnedTags = (global::System.Collections.Generic.IEnumerable<string>)Value;
        }
        private object get_105_ProgressRing_IsActive(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.ProgressRing)instance).IsActive;
        }
        private void set_105_ProgressRing_IsActive(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.ProgressRing)instance).IsActive = (bool)Value;
        }
        private object get_106_ProgressRing_IsIndeterminate(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.ProgressRing)instance).IsIndeterminate;
        }
        private void set_106_ProgressRing_IsIndeterminate(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.ProgressRing)instance).IsIndeterminate = (bool)Value;
        }
        private object get_107_ProgressRing_Maximum(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.ProgressRing)instance).Maximum;
        }
        private void set_107_ProgressRing_Maximum(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.ProgressRing)instance).Maximum = (double)Value;
        }
        private object get_108_ProgressRing_Minimum(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.ProgressRing)instance).Minimum;
        }
        private void set_108_ProgressRing_Minimum(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.ProgressRing)instance).Minimum = (double)Value;
        }
        private object get_109_ProgressRing_TemplateSettings(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.ProgressRing)instance).TemplateSettings;
        }
        private object get_110_ProgressRing_Value(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.ProgressRing)instance).Value;
        }
        private void set_110_ProgressRing_Value(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.ProgressRing)instance).Value = (double)Value;
        }
        private object get_111_SelectorBar_Items(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.SelectorBar)instance).Items;
        }
        private object get_112_ItemContainer_Child(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.ItemContainer)instance).Child;
        }
        private void set_112_ItemContainer_Child(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.ItemContainer)instance).Child = (global::Microsoft.UI.Xaml.UIElement)Value;
        }
        private object get_113_SelectorBarItem_Icon(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.SelectorBarItem)instance).Icon;
        }
        private void set_113_SelectorBarItem_Icon(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.SelectorBarItem)instance).Icon = (global::Microsoft.UI.Xaml.Controls.IconElement)Value;
        }
        private object get_114_SelectorBarItem_Text(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.SelectorBarItem)instance).Text;
        }
        private void set_114_SelectorBarItem_Text(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.SelectorBarItem)instance).Text = (string)Value;
        }
        private object get_115_ItemContainer_IsSelected(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.ItemContainer)instance).IsSelected;
        }
        private void set_115_ItemContainer_IsSelected(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.ItemContainer)instance).IsSelected = (bool)Value;
        }
        private object get_116_SelectorBar_SelectedItem(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.SelectorBar)instance).SelectedItem;
        }
        private void set_116_SelectorBar_SelectedItem(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.SelectorBar)instance).SelectedItem = (global::Microsoft.UI.Xaml.Controls.SelectorBarItem)Value;
        }
        private object get_117_HistoryWindow_ViewModel(object instance)
        {
            return ((global::SyncClipboard.WinUI3.Views.HistoryWindow)instance).ViewModel;
        }
        private object get_118_HotkeyInput_Hotkey(object instance)
        {
            return ((global::SyncClipboard.WinUI3.Views.HotkeyInput)instance).Hotkey;
        }
        private void set_118_HotkeyInput_Hotkey(object instance, object Value)
        {
            ((global::SyncClipboard.WinUI3.Views.HotkeyInput)instance).Hotkey = (global::SyncClipboard.Core.Models.Keyboard.Hotkey)Value;
        }
        private object get_119_HotkeyInput_IsError(object instance)
        {
            return ((global::SyncClipboard.WinUI3.Views.HotkeyInput)instance).IsError;
        }
        private void set_119_HotkeyInput_IsError(object instance, object Value)
        {
            ((global::SyncClipboard.WinUI3.Views.HotkeyInput)instance).IsError = (bool)Value;
        }
        private object get_120_ItemsRepeater_ItemTemplate(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance).ItemTemplate;
        }
        private void set_120_ItemsRepeater_ItemTemplate(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance).ItemTemplate = Value;
        }
        private object get_121_ItemsRepeater_ItemsSource(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance).ItemsSource;
        }
        private void set_121_ItemsRepeater_ItemsSource(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance).ItemsSource = Value;
        }
        private object get_122_ItemsRepeater_Layout(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance).Layout;
        }
        private void set_122_ItemsRepeater_Layout(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance).Layout = (global::Microsoft.UI.Xaml.Controls.Layout)Value;
        }
        private object get_123_ItemsRepeater_Background(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance).Background;
        }
        private void set_123_ItemsRepeater_Background(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance).Background = (global::Microsoft.UI.Xaml.Media.Brush)Value;
        }
        private object get_124_ItemsRepeater_HorizontalCacheLength(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance).HorizontalCacheLength;
        }
        private void set_124_ItemsRepeater_HorizontalCacheLength(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance).HorizontalCacheLength = (double)Value;
        }
        private object get_125_ItemsRepeater_ItemTransitionProvider(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance).ItemTransitionProvider;
        }
        private void set_125_ItemsRepeater_ItemTransitionProvider(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance).ItemTransitionProvider = (global::Microsoft.UI.Xaml.Controls.ItemCollectionTransitionProvider)Value;
        }
        private object get_126_ItemsRepeater_ItemsSourceView(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance).ItemsSourceView;
        }
        private object get_127_ItemsRepeater_VerticalCacheLength(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance).VerticalCacheLength;
        }
        private void set_127_ItemsRepeater_VerticalCacheLength(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance).VerticalCacheLength = (double)Value;
        }
        private object get_128_StackLayout_Orientation(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.StackLayout)instance).Orientation;
        }
        private void set_128_StackLayout_Orientation(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.StackLayout)instance).Orientation = (global::Microsoft.UI.Xaml.Controls.Orientation)Value;
        }
        private object get_129_StackLayout_Spacing(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.StackLayout)instance).Spacing;
        }
        private void set_129_StackLayout_Spacing(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.StackLayout)instance).Spacing = (double)Value;
        }
        private object get_130_Layout_IndexBasedLayoutOrientation(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.Layout)instance).IndexBasedLayoutOrientation;
        }
        private object get_131_MicaBackdrop_Kind(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Media.MicaBackdrop)instance).Kind;
        }
        private void set_131_MicaBackdrop_Kind(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Media.MicaBackdrop)instance).Kind = (global::Microsoft.UI.Composition.SystemBackdrops.MicaKind)Value;
        }
        private object get_132_AcrylicBrush_TintColor(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Media.AcrylicBrush)instance).TintColor;
        }
        private void set_132_AcrylicBrush_TintColor(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Media.AcrylicBrush)instance).TintColor = (global::Windows.UI.Color)Value;
        }
        private object get_133_AcrylicBrush_TintOpacity(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Media.AcrylicBrush)instance).TintOpacity;
        }
        private void set_133_AcrylicBrush_TintOpacity(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Media.AcrylicBrush)instance).TintOpacity = (double)Value;
        }
        private object get_134_AcrylicBrush_AlwaysUseFallback(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Media.AcrylicBrush)instance).AlwaysUseFallback;
        }
        private void set_134_AcrylicBrush_AlwaysUseFallback(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Media.AcrylicBrush)instance).AlwaysUseFallback = (bool)Value;
        }
        private object get_135_AcrylicBrush_TintLuminosityOpacity(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Media.AcrylicBrush)instance).TintLuminosityOpacity;
        }
        private void set_135_AcrylicBrush_TintLuminosityOpacity(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Media.AcrylicBrush)instance).TintLuminosityOpacity = (global::System.Nullable<double>)Value;
        }
        private object get_136_AcrylicBrush_TintTransitionDuration(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Media.AcrylicBrush)instance).TintTransitionDuration;
        }
        private void set_136_AcrylicBrush_TintTransitionDuration(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Media.AcrylicBrush)instance).TintTransitionDuration = (global::System.TimeSpan)Value;
        }
        private object get_137_TrayIcon_SeparatorSize(object instance)
        {
            return ((global::SyncClipboard.WinUI3.Views.TrayIcon)instance).SeparatorSize;
        }
        private object get_138_TaskbarIcon_TrayIcon(object instance)
        {
            return ((global::H.NotifyIcon.TaskbarIcon)instance).TrayIcon;
        }
        private object get_139_TaskbarIcon_IsCreated(object instance)
        {
            return ((global::H.NotifyIcon.TaskbarIcon)instance).IsCreated;
        }
        private object get_140_TaskbarIcon_IsDisposed(object instance)
        {
            return ((global::H.NotifyIcon.TaskbarIcon)instance).IsDisposed;
        }
        private object get_141_TaskbarIcon_SupportsCustomToolTips(object instance)
        {
            return ((global::H.NotifyIcon.TaskbarIcon)instance).SupportsCustomToolTips;
        }
        private object get_142_TaskbarIcon_NoLeftClickDelay(object instance)
        {
            return ((global::H.NotifyIcon.TaskbarIcon)instance).NoLeftClickDelay;
        }
        private void set_142_TaskbarIcon_NoLeftClickDelay(object instance, object Value)
        {
            ((global::H.NotifyIcon.TaskbarIcon)instance).NoLeftClickDelay = (bool)Value;
        }
        private object get_143_TaskbarIcon_DoubleClickCommand(object instance)
        {
            return ((global::H.NotifyIcon.TaskbarIcon)instance).DoubleClickCommand;
        }
        private void set_143_TaskbarIcon_DoubleClickCommand(object instance, object Value)
        {
            ((global::H.NotifyIcon.TaskbarIcon)instance).DoubleClickCommand = (global::System.Windows.Input.ICommand)Value;
        }
        private object get_144_TaskbarIcon_DoubleClickCommandParameter(object instance)
        {
            return ((global::H.NotifyIcon.TaskbarIcon)instance).DoubleClickCommandParameter;
        }
        private void set_144_TaskbarIcon_DoubleClickCommandParameter(object instance, object Value)
        {
            ((global::H.NotifyIcon.TaskbarIcon)instance).DoubleClickCommandParameter = Value;
        }
        private object get_145_TaskbarIcon_LeftClickCommand(object instance)
        {
            return ((global::H.NotifyIcon.TaskbarIcon)instance).LeftClickCommand;
        }
        private void set_145_TaskbarIcon_LeftClickCommand(object instance, object Value)
        {
            ((global::H.NotifyIcon.TaskbarIcon)instance).LeftClickCommand = (global::System.Windows.Input.ICommand)Value;
        }
        private object get_146_TaskbarIcon_LeftClickCommandParameter(object instance)
        {
            return ((global::H.NotifyIcon.TaskbarIcon)instance).LeftClickCommandParameter;
        }
        private void set_146_TaskbarIcon_LeftClickCommandParameter(object instance, object Value)
        {
            ((global::H.NotifyIcon.TaskbarIcon)instance).LeftClickCommandParameter = Value;
        }
        private object get_147_TaskbarIcon_RightClickCommand(object instance)
        {
            return ((global::H.NotifyIcon.TaskbarIcon)instance).RightClickCommand;
        }
        private void set_147_TaskbarIcon_RightClickCommand(object instance, object Value)
        {
            ((global::H.NotifyIcon.TaskbarIcon)instance).RightClickCommand = (global::System.Windows.Input.ICommand)Value;
        }
        private object get_148_TaskbarIcon_RightClickCommandParameter(object instance)
        {
            return ((global::H.NotifyIcon.TaskbarIcon)instance).RightClickCommandParameter;
        }
        private void set_148_TaskbarIcon_RightClickCommandParameter(object instance, object Value)
        {
            ((global::H.NotifyIcon.TaskbarIcon)instance).RightClickCommandParameter = Value;
        }
        private object get_149_TaskbarIcon_MiddleClickCommand(object instance)
        {
            return ((global::H.NotifyIcon.TaskbarIcon)instance).MiddleClickCommand;
        }
        private void set_149_TaskbarIcon_MiddleClickCommand(object instance, object Value)
        {
            ((global::H.NotifyIcon.TaskbarIcon)instance).MiddleClickCommand = (global::System.Windows.Input.ICommand)Value;
        }
        private object get_150_TaskbarIcon_MiddleClickCommandParameter(object instance)
        {
            return ((global::H.NotifyIcon.TaskbarIcon)instance).MiddleClickCommandParameter;
        }
        private void set_150_TaskbarIcon_MiddleClickCommandParameter(object instance, object Value)
        {
            ((global::H.NotifyIcon.TaskbarIcon)instance).MiddleClickCommandParameter = Value;
        }
        private object get_151_TaskbarIcon_MenuActivation(object instance)
        {
            return ((global::H.NotifyIcon.TaskbarIcon)instance).MenuActivation;
        }
        private void set_151_TaskbarIcon_MenuActivation(object instance, object Value)
        {
            ((global::H.NotifyIcon.TaskbarIcon)instance).MenuActivation = (global::H.NotifyIcon.Core.PopupActivationMode)Value;
        }
        private object get_152_TaskbarIcon_ContextMenuMode(object instance)
        {
            return ((global::H.NotifyIcon.TaskbarIcon)instance).ContextMenuMode;
        }
        private void set_152_TaskbarIcon_ContextMenuMode(object instance, object Value)
        {
            ((global::H.NotifyIcon.TaskbarIcon)instance).ContextMenuMode = (global::H.NotifyIcon.ContextMenuMode)Value;
        }
        private object get_153_TaskbarIcon_IconSource(object instance)
        {
            return ((global::H.NotifyIcon.TaskbarIcon)instance).IconSource;
        }
        private void set_153_TaskbarIcon_IconSource(object instance, object Value)
        {
            ((global::H.NotifyIcon.TaskbarIcon)instance).IconSource = (global::Microsoft.UI.Xaml.Media.ImageSource)Value;
        }
        private object get_154_TaskbarIcon_PopupActivation(object instance)
        {
            return ((global::H.NotifyIcon.TaskbarIcon)instance).PopupActivation;
        }
        private void set_154_TaskbarIcon_PopupActivation(object instance, object Value)
        {
            ((global::H.NotifyIcon.TaskbarIcon)instance).PopupActivation = (global::H.NotifyIcon.Core.PopupActivationMode)Value;
        }
        private object get_155_TaskbarIcon_TrayPopup(object instance)
        {
            return ((global::H.NotifyIcon.TaskbarIcon)instance).TrayPopup;
        }
        private void set_155_TaskbarIcon_TrayPopup(object instance, object Value)
        {
            ((global::H.NotifyIcon.TaskbarIcon)instance).TrayPopup = (global::Microsoft.UI.Xaml.UIElement)Value;
        }
        private object get_156_TaskbarIcon_TrayPopupResolved(object instance)
        {
            return ((global::H.NotifyIcon.TaskbarIcon)instance).TrayPopupResolved;
        }
        private object get_157_TaskbarIcon_PopupPlacement(object instance)
        {
            return ((global::H.NotifyIcon.TaskbarIcon)instance).PopupPlacement;
        }
        private void set_157_TaskbarIcon_PopupPlacement(object instance, object Value)
        {
            ((global::H.NotifyIcon.TaskbarIcon)instance).PopupPlacement = (global::Microsoft.UI.Xaml.Controls.Primitives.PlacementMode)Value;
        }
        private object get_158_TaskbarIcon_PopupOffset(object instance)
        {
            return ((global::H.NotifyIcon.TaskbarIcon)instance).PopupOffset;
        }
        private void set_158_TaskbarIcon_PopupOffset(object instance, object Value)
        {
            ((global::H.NotifyIcon.TaskbarIcon)instance).PopupOffset = (global::Microsoft.UI.Xaml.Thickness)Value;
        }
        private object get_159_TaskbarIcon_Id(object instance)
        {
            return ((global::H.NotifyIcon.TaskbarIcon)instance).Id;
        }
        private void set_159_TaskbarIcon_Id(object instance, object Value)
        {
            ((global::H.NotifyIcon.TaskbarIcon)instance).Id = (global::System.Guid)Value;
        }
        private object get_160_TaskbarIcon_CustomName(object instance)
        {
            return ((global::H.NotifyIcon.TaskbarIcon)instance).CustomName;
        }
        private void set_160_TaskbarIcon_CustomName(object instance, object Value)
        {
            ((global::H.NotifyIcon.TaskbarIcon)instance).CustomName = (string)Value;
        }
        private object get_161_TaskbarIcon_Icon(object instance)
        {
            return ((global::H.NotifyIcon.TaskbarIcon)instance).Icon;
        }
        private void set_161_TaskbarIcon_Icon(object instance, object Value)
        {
            ((global::H.NotifyIcon.TaskbarIcon)instance).Icon = (global::System.Drawing.Icon)Value;
        }
        private object get_162_TaskbarIcon_ToolTipText(object instance)
        {
            return ((global::H.NotifyIcon.TaskbarIcon)instance).ToolTipText;
        }
        private void set_162_TaskbarIcon_ToolTipText(object instance, object Value)
        {
            ((global::H.NotifyIcon.TaskbarIcon)instance).ToolTipText = (string)Value;
        }
        private object get_163_TaskbarIcon_TrayToolTip(object instance)
        {
            return ((global::H.NotifyIcon.TaskbarIcon)instance).TrayToolTip;
        }
        private void set_163_TaskbarIcon_TrayToolTip(object instance, object Value)
        {
            ((global::H.NotifyIcon.TaskbarIcon)instance).TrayToolTip = (global::Microsoft.UI.Xaml.UIElement)Value;
        }
        private object get_164_TaskbarIcon_TrayToolTipResolved(object instance)
        {
            return ((global::H.NotifyIcon.TaskbarIcon)instance).TrayToolTipResolved;
        }
        private object get_165_TaskbarIcon_ParentTaskbarIcon(object instance)
        {
            return global::H.NotifyIcon.TaskbarIcon.GetParentTaskbarIcon((global::Microsoft.UI.Xaml.DependencyObject)instance);
        }
        private void set_165_TaskbarIcon_ParentTaskbarIcon(object instance, object Value)
        {
            global::H.NotifyIcon.TaskbarIcon.SetParentTaskbarIcon((global::Microsoft.UI.Xaml.DependencyObject)instance, (global::H.NotifyIcon.TaskbarIcon)Value);
        }
        private object get_166_BreadcrumbBar_ItemsSource(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.BreadcrumbBar)instance).ItemsSource;
        }
        private void set_166_BreadcrumbBar_ItemsSource(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.BreadcrumbBar)instance).ItemsSource = Value;
        }
        private object get_167_BreadcrumbBar_ItemTemplate(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.BreadcrumbBar)instance).ItemTemplate;
        }
        private void set_167_BreadcrumbBar_ItemTemplate(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.BreadcrumbBar)instance).ItemTemplate = Value;
        }
        private object get_168_MainWindow_TrayIcon(object instance)
        {
            return ((global::SyncClipboard.WinUI3.Views.MainWindow)instance).TrayIcon;
        }
        private object get_169_NetworkRuleEditDialog_Editor(object instance)
        {
            return ((global::SyncClipboard.WinUI3.Views.NetworkRuleEditDialog)instance).Editor;
        }
        private object get_170_NetworkRuleEditDialog_Interfaces(object instance)
        {
            return ((global::SyncClipboard.WinUI3.Views.NetworkRuleEditDialog)instance).Interfaces;
        }
        private object get_171_TreeView_ItemsSource(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.TreeView)instance).ItemsSource;
        }
    }
}
