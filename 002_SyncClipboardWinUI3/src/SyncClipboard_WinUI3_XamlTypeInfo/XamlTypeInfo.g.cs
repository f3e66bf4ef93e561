#pragma warning disable 1591
namespace SyncClipboard.WinUI3.SyncClipboard_WinUI3_XamlTypeInfo
{
    internal partial class XamlTypeInfoProvider
    {
        private global::System.Collections.Generic.List<global::Microsoft.UI.Xaml.Markup.IXamlMetadataProvider> _otherProviders;

        private global::System.Collections.Generic.List<global::Microsoft.UI.Xaml.Markup.IXamlMetadataProvider> OtherProviders
        {
          get
          {
            if(_otherProviders != null) return _otherProviders;

            _otherProviders = new global::System.Collections.Generic.List<global::Microsoft.UI.Xaml.Markup.IXamlMetadataProvider>();
            global::Microsoft.UI.Xaml.Markup.IXamlMetadataProvider xamlMetaDataProvider;
            xamlMetaDataProvider = new global::Microsoft.UI.Xaml.XamlTypeInfo.XamlControlsXamlMetaDataProvider();
            OtherProviders.Add(xamlMetaDataProvider);
            xamlMetaDataProvider = new global::CommunityToolkit.WinUI.Controls.SettingsControlsRns.CommunityToolkit_WinUI_Controls_SettingsControls_XamlTypeInfo.XamlMetaDataProvider();
            OtherProviders.Add(xamlMetaDataProvider);
            xamlMetaDataProvider = new global::WinUIEx.WinUIEx_XamlTypeInfo.XamlMetaDataProvider();
            OtherProviders.Add(xamlMetaDataProvider);

            return _otherProviders;
          }
        }

        private global::Microsoft.UI.Xaml.Markup.IXamlType CheckOtherMetadataProvidersForName(string typeName)
        {
            global::Microsoft.UI.Xaml.Markup.IXamlType xamlType = null;
            global::Microsoft.UI.Xaml.Markup.IXamlType backupType = null;
            foreach(global::Microsoft.UI.Xaml.Markup.IXamlMetadataProvider xmp in OtherProviders)
            {
                xamlType = xmp.GetXamlType(typeName);
                if(xamlType != null)
                {
                    if(xamlType.IsConstructible)
                    {
                        return xamlType;
                    }
                    backupType = xamlType;
                }
            }
            return backupType;
        }

        private global::Microsoft.UI.Xaml.Markup.IXamlType CheckOtherMetadataProvidersForType(global::System.Type type)
        {
            global::Microsoft.UI.Xaml.Markup.IXamlType xamlType = null;
            global::Microsoft.UI.Xaml.Markup.IXamlType backupType = null;
            foreach(global::Microsoft.UI.Xaml.Markup.IXamlMetadataProvider xmp in OtherProviders)
            {
                xamlType = xmp.GetXamlType(type);
                if(xamlType != null)
                {
                    if(xamlType.IsConstructible)
                    {
                        return xamlType;
                    }
                    backupType = xamlType;
                }
            }
            return backupType;
        }

        private object get_0_XamlControlsResources_UseCompactResources(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.XamlControlsResources)instance).UseCompactResources;
        }
        private void set_0_XamlControlsResources_UseCompactResources(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.XamlControlsResources)instance).UseCompactResources = (bool) Value;
        }
        private object get_1_Color_A(object instance)
        {
            return ((global::Windows.UI.Color)instance).A;
        }
        private void set_1_Color_A(object instance, object Value)
        {
            global::Windows.UI.Color obj = (global::Windows.UI.Color)instance;
            obj.A = (byte)Value;
        }
        private object get_2_Color_R(object instance)
        {
            return ((global::Windows.UI.Color)instance).R;
        }
        private void set_2_Color_R(object instance, object Value)
        {
            global::Windows.UI.Color obj = (global::Windows.UI.Color)instance;
            obj.R = (byte)Value;
        }
        private object get_3_Color_G(object instance)
        {
            return ((global::Windows.UI.Color)instance).G;
        }
        private void set_3_Color_G(object instance, object Value)
        {
            global::Windows.UI.Color obj = (global::Windows.UI.Color)instance;
            obj.G = (byte)Value;
        }
        private object get_4_Color_B(object instance)
        {
            return ((global::Windows.UI.Color)instance).B;
        }
        private void set_4_Color_B(object instance, object Value)
        {
            global::Windows.UI.Color obj = (global::Windows.UI.Color)instance;
            obj.B = (byte)Value;
        }
        private object get_5_HyperlinkTextBlock_LinkText(object instance)
        {
            return ((global::SyncClipboard.WinUI3.Controls.HyperlinkTextBlock)instance).LinkText;
        }
        private void set_5_HyperlinkTextBlock_LinkText(object instance, object Value)
        {
            ((global::SyncClipboard.WinUI3.Controls.HyperlinkTextBlock)instance).LinkText = (string) Value;
        }
        private object get_6_HyperlinkTextBlock_TextWrapping(object instance)
        {
            return ((global::SyncClipboard.WinUI3.Controls.HyperlinkTextBlock)instance).TextWrapping;
        }
        private void set_6_HyperlinkTextBlock_TextWrapping(object instance, object Value)
        {
            ((global::SyncClipboard.WinUI3.Controls.HyperlinkTextBlock)instance).TextWrapping = (global::Microsoft.UI.Xaml.TextWrapping) Value;
        }
        private object get_7_WrapPanel_HorizontalSpacing(object instance)
        {
            return ((global::CommunityToolkit.WinUI.Controls.WrapPanel)instance).HorizontalSpacing;
        }
        private void set_7_WrapPanel_HorizontalSpacing(object instance, object Value)
        {
            ((global::CommunityToolkit.WinUI.Controls.WrapPanel)instance).HorizontalSpacing = (double) Value;
        }
        private object get_8_WrapPanel_VerticalSpacing(object instance)
        {
            return ((global::CommunityToolkit.WinUI.Controls.WrapPanel)instance).VerticalSpacing;
        }
        private void set_8_WrapPanel_VerticalSpacing(object instance, object Value)
        {
            ((global::CommunityToolkit.WinUI.Controls.WrapPanel)instance).VerticalSpacing = (double) Value;
        }
        private object get_9_WrapPanel_Orientation(object instance)
        {
            return ((global::CommunityToolkit.WinUI.Controls.WrapPanel)instance).Orientation;
        }
        private void set_9_WrapPanel_Orientation(object instance, object Value)
        {
            ((global::CommunityToolkit.WinUI.Controls.WrapPanel)instance).Orientation = (global::Microsoft.UI.Xaml.Controls.Orientation) Value;
        }
        private object get_10_WrapPanel_Padding(object instance)
        {
            return ((global::CommunityToolkit.WinUI.Controls.WrapPanel)instance).Padding;
        }
        private void set_10_WrapPanel_Padding(object instance, object Value)
        {
            ((global::CommunityToolkit.WinUI.Controls.WrapPanel)instance).Padding = (global::Microsoft.UI.Xaml.Thickness) Value;
        }
        private object get_11_WrapPanel_StretchChild(object instance)
        {
            return ((global::CommunityToolkit.WinUI.Controls.WrapPanel)instance).StretchChild;
        }
        private void set_11_WrapPanel_StretchChild(object instance, object Value)
        {
            ((global::CommunityToolkit.WinUI.Controls.WrapPanel)instance).StretchChild = (global::CommunityToolkit.WinUI.Controls.StretchChild) Value;
        }
        private object get_12_RecordControlBar_Record(object instance)
        {
            return ((global::SyncClipboard.WinUI3.Views.RecordControlBar)instance).Record;
        }
        private void set_12_RecordControlBar_Record(object instance, object Value)
        {
            ((global::SyncClipboard.WinUI3.Views.RecordControlBar)instance).Record = (global::SyncClipboard.Core.ViewModels.Sub.HistoryRecordVM) Value;
        }
        private object get_13_RecordControlBar_ViewModel(object instance)
        {
            return ((global::SyncClipboard.WinUI3.Views.RecordControlBar)instance).ViewModel;
        }
        private void set_13_RecordControlBar_ViewModel(object instance, object Value)
        {
            ((global::SyncClipboard.WinUI3.Views.RecordControlBar)instance).ViewModel = (global::SyncClipboard.Core.ViewModels.HistoryViewModel) Value;
        }
        private object get_14_PreviewPanel_ViewModel(object instance)
        {
            return ((global::SyncClipboard.WinUI3.Controls.PreviewPanel)instance).ViewModel;
        }
        private void set_14_PreviewPanel_ViewModel(object instance, object Value)
        {
            ((global::SyncClipboard.WinUI3.Controls.PreviewPanel)instance).ViewModel = (global::SyncClipboard.Core.ViewModels.HistoryViewModel) Value;
        }
        private object get_15_PreviewPanel_SelectedItem(object instance)
        {
            return ((global::SyncClipboard.WinUI3.Controls.PreviewPanel)instance).SelectedItem;
        }
        private void set_15_PreviewPanel_SelectedItem(object instance, object Value)
        {
            ((global::SyncClipboard.WinUI3.Controls.PreviewPanel)instance).SelectedItem = (global::SyncClipboard.Core.ViewModels.Sub.HistoryRecordVM) Value;
        }
        private object get_16_SettingsExpander_Content(object instance)
        {
            return ((global::CommunityToolkit.WinUI.Controls.SettingsExpander)instance).Content;
        }
        private void set_16_SettingsExpander_Content(object instance, object Value)
        {
            ((global::CommunityToolkit.WinUI.Controls.SettingsExpander)instance).Content = (object) Value;
        }
        private object get_17_SettingsExpander_Header(object instance)
        {
            return ((global::CommunityToolkit.WinUI.Controls.SettingsExpander)instance).Header;
        }
        private void set_17_SettingsExpander_Header(object instance, object Value)
        {
            ((global::CommunityToolkit.WinUI.Controls.SettingsExpander)instance).Header = (object) Value;
        }
        private object get_18_SettingsExpander_IsExpanded(object instance)
        {
            return ((global::CommunityToolkit.WinUI.Controls.SettingsExpander)instance).IsExpanded;
        }
        private void set_18_SettingsExpander_IsExpanded(object instance, object Value)
        {
            ((global::CommunityToolkit.WinUI.Controls.SettingsExpander)instance).IsExpanded = (bool) Value;
        }
        private object get_19_SettingsExpander_Description(object instance)
        {
            return ((global::CommunityToolkit.WinUI.Controls.SettingsExpander)instance).Description;
        }
        private void set_19_SettingsExpander_Description(object instance, object Value)
        {
            ((global::CommunityToolkit.WinUI.Controls.SettingsExpander)instance).Description = (object) Value;
        }
        private object get_20_SettingsExpander_HeaderIcon(object instance)
        {
            return ((global::CommunityToolkit.WinUI.Controls.SettingsExpander)instance).HeaderIcon;
        }
        private void set_20_SettingsExpander_HeaderIcon(object instance, object Value)
        {
            ((global::CommunityToolkit.WinUI.Controls.SettingsExpander)instance).HeaderIcon = (global::Microsoft.UI.Xaml.Controls.IconElement) Value;
        }
        private object get_21_SettingsExpander_Items(object instance)
        {
            return ((global::CommunityToolkit.WinUI.Controls.SettingsExpander)instance).Items;
        }
        private void set_21_SettingsExpander_Items(object instance, object Value)
        {
            ((global::CommunityToolkit.WinUI.Controls.SettingsExpander)instance).Items = (global::System.Collections.Generic.IList<object>) Value;
        }
        private object get_22_SettingsExpander_ItemsSource(object instance)
        {
            return ((global::CommunityToolkit.WinUI.Controls.SettingsExpander)instance).ItemsSource;
        }
        private void set_22_SettingsExpander_ItemsSource(object instance, object Value)
        {
            ((global::CommunityToolkit.WinUI.Controls.SettingsExpander)instance).ItemsSource = (object) Value;
        }
        private object get_23_SettingsExpander_ItemTemplate(object instance)
        {
            return ((global::CommunityToolkit.WinUI.Controls.SettingsExpander)instance).ItemTemplate;
        }
        private void set_23_SettingsExpander_ItemTemplate(object instance, object Value)
        {
            ((global::CommunityToolkit.WinUI.Controls.SettingsExpander)instance).ItemTemplate = (object) Value;
        }
        private object get_24_SettingsExpander_ItemContainerStyleSelector(object instance)
        {
            return ((global::CommunityToolkit.WinUI.Controls.SettingsExpander)instance).ItemContainerStyleSelector;
        }
        private void set_24_SettingsExpander_ItemContainerStyleSelector(object instance, object Value)
        {
            ((global::CommunityToolkit.WinUI.Controls.SettingsExpander)instance).ItemContainerStyleSelector = (global::Microsoft.UI.Xaml.Controls.StyleSelector) Value;
        }
        private object get_25_SettingsExpander_ItemsHeader(object instance)
        {
            return ((global::CommunityToolkit.WinUI.Controls.SettingsExpander)instance).ItemsHeader;
        }
        private void set_25_SettingsExpander_ItemsHeader(object instance, object Value)
        {
            ((global::CommunityToolkit.WinUI.Controls.SettingsExpander)instance).ItemsHeader = (global::Microsoft.UI.Xaml.UIElement) Value;
        }
        private object get_26_SettingsExpander_ItemsFooter(object instance)
        {
            return ((global::CommunityToolkit.WinUI.Controls.SettingsExpander)instance).ItemsFooter;
        }
        private void set_26_SettingsExpander_ItemsFooter(object instance, object Value)
        {
            ((global::CommunityToolkit.WinUI.Controls.SettingsExpander)instance).ItemsFooter = (global::Microsoft.UI.Xaml.UIElement) Value;
        }
        private object get_27_InfoBar_Content(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).Content;
        }
        private void set_27_InfoBar_Content(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).Content = (object) Value;
        }
        private object get_28_InfoBar_Title(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).Title;
        }
        private void set_28_InfoBar_Title(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).Title = (string) Value;
        }
        private object get_29_InfoBar_Severity(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).Severity;
        }
        private void set_29_InfoBar_Severity(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).Severity = (global::Microsoft.UI.Xaml.Controls.InfoBarSeverity) Value;
        }
        private object get_30_InfoBar_IsOpen(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).IsOpen;
        }
        private void set_30_InfoBar_IsOpen(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).IsOpen = (bool) Value;
        }
        private object get_31_InfoBar_Message(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).Message;
        }
        private void set_31_InfoBar_Message(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).Message = (string) Value;
        }
        private object get_32_InfoBar_IsClosable(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).IsClosable;
        }
        private void set_32_InfoBar_IsClosable(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).IsClosable = (bool) Value;
        }
        private object get_33_InfoBar_ActionButton(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).ActionButton;
        }
        private void set_33_InfoBar_ActionButton(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).ActionButton = (global::Microsoft.UI.Xaml.Controls.Primitives.ButtonBase) Value;
        }
        private object get_34_InfoBar_CloseButtonCommand(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).CloseButtonCommand;
        }
        private void set_34_InfoBar_CloseButtonCommand(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).CloseButtonCommand = (global::System.Windows.Input.ICommand) Value;
        }
        private object get_35_InfoBar_CloseButtonCommandParameter(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).CloseButtonCommandParameter;
        }
        private void set_35_InfoBar_CloseButtonCommandParameter(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).CloseButtonCommandParameter = (object) Value;
        }
        private object get_36_InfoBar_CloseButtonStyle(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).CloseButtonStyle;
        }
        private void set_36_InfoBar_CloseButtonStyle(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).CloseButtonStyle = (global::Microsoft.UI.Xaml.Style) Value;
        }
        private object get_37_InfoBar_ContentTemplate(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).ContentTemplate;
        }
        private void set_37_InfoBar_ContentTemplate(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).ContentTemplate = (global::Microsoft.UI.Xaml.DataTemplate) Value;
        }
        private object get_38_InfoBar_IconSource(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).IconSource;
        }
        private void set_38_InfoBar_IconSource(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).IconSource = (global::Microsoft.UI.Xaml.Controls.IconSource) Value;
        }
        private object get_39_InfoBar_IsIconVisible(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).IsIconVisible;
        }
        private void set_39_InfoBar_IsIconVisible(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).IsIconVisible = (bool) Value;
        }
        private object get_40_InfoBar_TemplateSettings(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).TemplateSettings;
        }
        private object get_41_SettingsCard_Header(object instance)
        {
            return ((global::CommunityToolkit.WinUI.Controls.SettingsCard)instance).Header;
        }
        private void set_41_SettingsCard_Header(object instance, object Value)
        {
            ((global::CommunityToolkit.WinUI.Controls.SettingsCard)instance).Header = (object) Value;
        }
        private object get_42_SettingsCard_IsClickEnabled(object instance)
        {
            return ((global::CommunityToolkit.WinUI.Controls.SettingsCard)instance).IsClickEnabled;
        }
        private void set_42_SettingsCard_IsClickEnabled(object instance, object Value)
        {
            ((global::CommunityToolkit.WinUI.Controls.SettingsCard)instance).IsClickEnabled = (bool) Value;
        }
        private object get_43_SettingsCard_Description(object instance)
        {
            return ((global::CommunityToolkit.WinUI.Controls.SettingsCard)instance).Description;
        }
        private void set_43_SettingsCard_Description(object instance, object Value)
        {
            ((global::CommunityToolkit.WinUI.Controls.SettingsCard)instance).Description = (object) Value;
        }
        private object get_44_SettingsCard_HeaderIcon(object instance)
        {
            return ((global::CommunityToolkit.WinUI.Controls.SettingsCard)instance).HeaderIcon;
        }
        private void set_44_SettingsCard_HeaderIcon(object instance, object Value)
        {
            ((global::CommunityToolkit.WinUI.Controls.SettingsCard)instance).HeaderIcon = (global::Microsoft.UI.Xaml.Controls.IconElement) Value;
        }
        private object get_45_SettingsCard_ActionIcon(object instance)
        {
            return ((global::CommunityToolkit.WinUI.Controls.SettingsCard)instance).ActionIcon;
        }
        private void set_45_SettingsCard_ActionIcon(object instance, object Value)
        {
            ((global::CommunityToolkit.WinUI.Controls.SettingsCard)instance).ActionIcon = (global::Microsoft.UI.Xaml.Controls.IconElement) Value;
        }
        private object get_46_SettingsCard_ActionIconToolTip(object instance)
        {
            return ((global::CommunityToolkit.WinUI.Controls.SettingsCard)instance).ActionIconToolTip;
        }
        private void set_46_SettingsCard_ActionIconToolTip(object instance, object Value)
        {
            ((global::CommunityToolkit.WinUI.Controls.SettingsCard)instance).ActionIconToolTip = (string) Value;
        }
        private object get_47_SettingsCard_ContentAlignment(object instance)
        {
            return ((global::CommunityToolkit.WinUI.Controls.SettingsCard)instance).ContentAlignment;
        }
        private void set_47_SettingsCard_ContentAlignment(object instance, object Value)
        {
            ((global::CommunityToolkit.WinUI.Controls.SettingsCard)instance).ContentAlignment = (global::CommunityToolkit.WinUI.Controls.ContentAlignment) Value;
        }
        private object get_48_SettingsCard_IsActionIconVisible(object instance)
        {
            return ((global::CommunityToolkit.WinUI.Controls.SettingsCard)instance).IsActionIconVisible;
        }
        private void set_48_SettingsCard_IsActionIconVisible(object instance, object Value)
        {
            ((global::CommunityToolkit.WinUI.Controls.SettingsCard)instance).IsActionIconVisible = (bool) Value;
        }
        private object get_49_ProgressBar_IsIndeterminate(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.ProgressBar)instance).IsIndeterminate;
        }
        private void set_49_ProgressBar_IsIndeterminate(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.ProgressBar)instance).IsIndeterminate = (bool) Value;
        }
        private object get_50_ProgressBar_ShowError(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.ProgressBar)instance).ShowError;
        }
        private void set_50_ProgressBar_ShowError(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.ProgressBar)instance).ShowError = (bool) Value;
        }
        private object get_51_ProgressBar_ShowPaused(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.ProgressBar)instance).ShowPaused;
        }
        private void set_51_ProgressBar_ShowPaused(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.ProgressBar)instance).ShowPaused = (bool) Value;
        }
        private object get_52_ProgressBar_TemplateSettings(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.ProgressBar)instance).TemplateSettings;
        }
        private object get_53_ImageIcon_Source(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.ImageIcon)instance).Source;
        }
        private void set_53_ImageIcon_Source(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.ImageIcon)instance).Source = (global::Microsoft.UI.Xaml.Media.ImageSource) Value;
        }
        private object get_54_NumberBox_PlaceholderText(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).PlaceholderText;
        }
        private void set_54_NumberBox_PlaceholderText(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).PlaceholderText = (string) Value;
        }
        private object get_55_NumberBox_SpinButtonPlacementMode(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).SpinButtonPlacementMode;
        }
        private void set_55_NumberBox_SpinButtonPlacementMode(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).SpinButtonPlacementMode = (global::Microsoft.UI.Xaml.Controls.NumberBoxSpinButtonPlacementMode) Value;
        }
        private object get_56_NumberBox_SmallChange(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).SmallChange;
        }
        private void set_56_NumberBox_SmallChange(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).SmallChange = (double) Value;
        }
        private object get_57_NumberBox_Value(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).Value;
        }
        private void set_57_NumberBox_Value(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).Value = (double) Value;
        }
        private object get_58_NumberBox_AcceptsExpression(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).AcceptsExpression;
        }
        private void set_58_NumberBox_AcceptsExpression(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).AcceptsExpression = (bool) Value;
        }
        private object get_59_NumberBox_Description(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).Description;
        }
        private void set_59_NumberBox_Description(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).Description = (object) Value;
        }
        private object get_60_NumberBox_Header(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).Header;
        }
        private void set_60_NumberBox_Header(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).Header = (object) Value;
        }
        private object get_61_NumberBox_HeaderTemplate(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).HeaderTemplate;
        }
        private void set_61_NumberBox_HeaderTemplate(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).HeaderTemplate = (global::Microsoft.UI.Xaml.DataTemplate) Value;
        }
        private object get_62_NumberBox_IsWrapEnabled(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).IsWrapEnabled;
        }
        private void set_62_NumberBox_IsWrapEnabled(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).IsWrapEnabled = (bool) Value;
        }
        private object get_63_NumberBox_LargeChange(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).LargeChange;
        }
        private void set_63_NumberBox_LargeChange(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).LargeChange = (double) Value;
        }
        private object get_64_NumberBox_Maximum(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).Maximum;
        }
        private void set_64_NumberBox_Maximum(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).Maximum = (double) Value;
        }
        private object get_65_NumberBox_Minimum(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).Minimum;
        }
        private void set_65_NumberBox_Minimum(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).Minimum = (double) Value;
        }
        private object get_66_NumberBox_NumberFormatter(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).NumberFormatter;
        }
        private void set_66_NumberBox_NumberFormatter(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).NumberFormatter = (global::Windows.Globalization.NumberFormatting.INumberFormatter2) Value;
        }
        private object get_67_NumberBox_PreventKeyboardDisplayOnProgrammaticFocus(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).PreventKeyboardDisplayOnProgrammaticFocus;
        }
        private void set_67_NumberBox_PreventKeyboardDisplayOnProgrammaticFocus(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).PreventKeyboardDisplayOnProgrammaticFocus = (bool) Value;
        }
        private object get_68_NumberBox_SelectionFlyout(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).SelectionFlyout;
        }
        private void set_68_NumberBox_SelectionFlyout(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).SelectionFlyout = (global::Microsoft.UI.Xaml.Controls.Primitives.FlyoutBase) Value;
        }
        private object get_69_NumberBox_SelectionHighlightColor(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).SelectionHighlightColor;
        }
        private void set_69_NumberBox_SelectionHighlightColor(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).SelectionHighlightColor = (global::Microsoft.UI.Xaml.Media.SolidColorBrush) Value;
        }
        private object get_70_NumberBox_Text(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).Text;
        }
        private void set_70_NumberBox_Text(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).Text = (string) Value;
        }
        private object get_71_NumberBox_TextReadingOrder(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).TextReadingOrder;
        }
        private void set_71_NumberBox_TextReadingOrder(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).TextReadingOrder = (global::Microsoft.UI.Xaml.TextReadingOrder) Value;
        }
        private object get_72_NumberBox_ValidationMode(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).ValidationMode;
        }
        private void set_72_NumberBox_ValidationMode(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NumberBox)instance).ValidationMode = (global::Microsoft.UI.Xaml.Controls.NumberBoxValidationMode) Value;
        }
        private object get_73_AccountConfigEditPage_ViewModel(object instance)
        {
            return ((global::SyncClipboard.WinUI3.Views.AccountConfigEditPage)instance).ViewModel;
        }
        private object get_74_AnimatedIcon_Source(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.AnimatedIcon)instance).Source;
        }
        private void set_74_AnimatedIcon_Source(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.AnimatedIcon)instance).Source = (global::Microsoft.UI.Xaml.Controls.IAnimatedVisualSource2) Value;
        }
        private object get_75_AnimatedIcon_FallbackIconSource(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.AnimatedIcon)instance).FallbackIconSource;
        }
        private void set_75_AnimatedIcon_FallbackIconSource(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.AnimatedIcon)instance).FallbackIconSource = (global::Microsoft.UI.Xaml.Controls.IconSource) Value;
        }
        private object get_76_AnimatedIcon_MirroredWhenRightToLeft(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.AnimatedIcon)instance).MirroredWhenRightToLeft;
        }
        private void set_76_AnimatedIcon_MirroredWhenRightToLeft(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.AnimatedIcon)instance).MirroredWhenRightToLeft = (bool) Value;
        }
        private object get_77_AnimatedIcon_State(object instance)
        {
            return global::Microsoft.UI.Xaml.Controls.AnimatedIcon.GetState((global::Microsoft.UI.Xaml.DependencyObject)instance);
        }
        private void set_77_AnimatedIcon_State(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Controls.AnimatedIcon.SetState((global::Microsoft.UI.Xaml.DependencyObject)instance, (string) Value);
        }
        private object get_78_AnimatedGlobalNavigationButtonVisualSource_Markers(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.AnimatedVisuals.AnimatedGlobalNavigationButtonVisualSource)instance).Markers;
        }
        private object get_79_AppTitleBar_DraggableArea(object instance)
        {
            return ((global::SyncClipboard.WinUI3.Views.AppTitleBar)instance).DraggableArea;
        }
        private object get_80_FilterRuleEditDialog_Editor(object instance)
        {
            return ((global::SyncClipboard.WinUI3.Views.FilterRuleEditDialog)instance).Editor;
        }
    }
}

#pragma warning restore 1591
