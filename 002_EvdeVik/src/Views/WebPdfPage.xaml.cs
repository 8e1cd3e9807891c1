/*
 * A XAML page with a view model whose PdfFilePath property raises a change notification only when
 * it is assigned a different string.
 */
using EvdeVik.Helpers.Elements;
using System;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Hosting;

namespace EvdeVik.Views
{
    public partial class WebPdfPage : ContentPage
    {
        public WebPdfPage()
        {
            InitializeComponent();
        }
    }

    // Maui ViewModel for WebPdfPage
    public class WebPdfViewModel : BaseViewModel
    {
        public WebPdfViewModel() { }

        private string _pdfFilePath;
        public string PdfFilePath
        {
            get => _pdfFilePath;
            set
            {
                // Ordinal equality returns early for an identical path, including null to null, so
                // bindings are not refreshed needlessly.
                if (string.Equals(_pdfFilePath, value, StringComparison.Ordinal))
                    return;
                _pdfFilePath = value;
                RaisePropertyChanged(nameof(PdfFilePath));
            }
        }
    }
}
