using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms
{
    /// <summary>
    /// Dokumenten-Schnellansicht: zeigt zum angeklickten Arbeitsgang das erste Bild seines Artikels (SetDoc) und
    /// leert sich, wenn kein Arbeitsgang gewählt ist (RemoveDoc).
    /// </summary>
    public class lanveNiaDocViewer : lanveNiaMetroForm
    {
        private readonly lanveNiaDokumentAnzeige _Anzeige = new lanveNiaDokumentAnzeige { Dock = DockStyle.Fill };

        public lanveNiaDocViewer()
        {
            Name = "lanveNiaDocViewer";
            Width = 500;
            Height = 500;
            Controls.Add(_Anzeige);
            RemoveDoc();
        }

        public string Dokument => _Anzeige.Pfad;

        public void SetDoc(string xPfad)
        {
            _Anzeige.Zeige(xPfad);
            Text = $"Dokumenten-Schnellansicht - {System.IO.Path.GetFileName(xPfad)}";
        }

        public void RemoveDoc()
        {
            _Anzeige.ZeigeText("Kein Dokument: bitte einen Arbeitsgang wählen.");
            Text = "Dokumenten-Schnellansicht";
        }
    }
}
