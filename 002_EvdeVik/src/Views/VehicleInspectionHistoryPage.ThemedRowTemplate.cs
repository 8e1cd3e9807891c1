/*
 * Builds one themed row for the inspection history list: a ContentView drawn by the
 * ResultRowControl template, with light and dark backgrounds, wrapped in a transparent outer
 * ContentView. FindResource looks each key up in the elements of parentValues, then in the
 * application, and throws KeyNotFoundException when neither has it.
 */
namespace EvdeVik.Views {
    using global::System.Collections.Generic;
    using global::Microsoft.Maui.Controls;
    using global::Microsoft.Maui.Graphics;
    
    
    public partial class VehicleInspectionHistoryPage : global::EvdeVik.Views.BaseContentPage {
        
        private sealed partial class mx {
            /// <summary>
            /// Searched in array order, so an earlier element's dictionary wins over later ones and
            /// over the application's.
            /// </summary>
            private object[] parentValues;
            
            internal object LoadDataTemplate() {
                ContentView rowControl = new ContentView {
                    ControlTemplate = (ControlTemplate)FindResource("ResultRowControl"),
                };
                // Both color keys are resolved here, so a missing one throws even if that theme
                // never shows.
                rowControl.SetAppTheme<object>(
                    VisualElement.BackgroundColorProperty,
                    FindResource("LightControlBackgroundColor"),
                    FindResource("DarkControlBackgroundColor"));
                
                ContentView container = new ContentView {
                    BackgroundColor = Colors.Transparent,
                    Content = rowControl,
                };
                return container;
            }
            
            private object FindResource(string key) {
                if (parentValues != null) {
                    foreach (object parent in parentValues) {
                        if (parent is VisualElement element && element.Resources != null && element.Resources.TryGetValue(key, out object value))
                            return value;
                    }
                }
                if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out object appValue))
                    return appValue;
                throw new KeyNotFoundException($"StaticResource not found for key {key}");
            }
        }
    }
}
