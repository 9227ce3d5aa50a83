using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms
{
    /// <summary>
    /// Dokumentationen: links die lokalen Dokumente (Ordner Dokus im Einstellungsordner LeitstandDotNet und im
    /// Programmordner), rechts das gewählte. Geöffnet wird das angeforderte Dokument: die Datei, sonst der
    /// Dateiname der angegebenen Adresse, sonst das Dokument, das wie das aufrufende Fenster heißt. Die Adresse
    /// selbst wird nicht geladen, es gibt nur die lokalen Dokumente.
    /// </summary>
    public class lanveNiaHelpdesk : lanveNiaMetroForm
    {
        private readonly ListBox _Liste = new ListBox { Dock = DockStyle.Left, Width = 240 };
        private readonly lanveNiaDokumentAnzeige _Anzeige = new lanveNiaDokumentAnzeige { Dock = DockStyle.Fill };

        public lanveNiaHelpdesk(string xDatei, string xUrl = null) : this("Dokus", "Dokumentationen", "lanveNiaHelpdesk")
        {
            // A relative or malformed address makes the Uri constructor throw; only the file name
            // of its path is used.
            var xGesucht = !string.IsNullOrEmpty(xDatei) ? xDatei : !string.IsNullOrEmpty(xUrl) ? Path.GetFileName(new Uri(xUrl).AbsolutePath) : null;
            // An exact file name wins; otherwise the same name with any extension, so a request
            // for a .htm can open a .pdf.
            var xTreffer = Dokumente.FirstOrDefault(xF => string.Equals(Path.GetFileName(xF), xGesucht, StringComparison.OrdinalIgnoreCase))
                           ?? Dokumente.FirstOrDefault(xF => xGesucht != null && string.Equals(Path.GetFileNameWithoutExtension(xF), Path.GetFileNameWithoutExtension(xGesucht), StringComparison.OrdinalIgnoreCase));
            // Setting the index raises SelectedIndexChanged, which shows the document; list items
            // and Dokumente share one order.
            if (xTreffer != null) _Liste.SelectedIndex = Array.IndexOf(Dokumente, xTreffer);
            else if (xGesucht != null) _Anzeige.ZeigeText($"Das Dokument \"{xGesucht}\" liegt nicht in den lokalen Dokumentationen ({string.Join(", ", Ordner)}).");
        }

        protected lanveNiaHelpdesk(string xUnterordner, string xTitel, string xName)
        {
            Name = xName;
            Text = xTitel;
            Width = 1000;
            Height = 700;
            Ordner = new[]
            {
                Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "LeitstandDotNet", xUnterordner),
                Path.Combine(AppDomain.CurrentDomain.BaseDirectory, xUnterordner)
            };
            // OrderBy is stable, so with equal names the settings-folder copy comes before the
            // program-folder copy and is the one found.
            Dokumente = Ordner.Where(Directory.Exists).SelectMany(Directory.GetFiles).OrderBy(Path.GetFileName).ToArray();
            // Fill is added before the left list, because docking takes the last added control
            // first and the list must claim its edge.
            Controls.Add(_Anzeige);
            Controls.Add(_Liste);
            _Liste.Items.AddRange(Dokumente.Select(Path.GetFileName).Cast<object>().ToArray());
            _Liste.SelectedIndexChanged += (xS, xE) =>
            {
                // The index is -1 when the selection is cleared.
                if (_Liste.SelectedIndex >= 0) _Anzeige.Zeige(Dokumente[_Liste.SelectedIndex]);
            };
            if (Dokumente.Length == 0) _Anzeige.ZeigeText($"Keine lokalen Dokumente vorhanden ({string.Join(", ", Ordner)}).");
        }

        /// <summary>Die Ordner, in denen die Dokumente gesucht werden.</summary>
        public string[] Ordner { get; }

        /// <summary>
        /// Full paths, sorted by file name, in the order of the list entries.
        /// </summary>
        public string[] Dokumente { get; }

        /// <summary>Das angezeigte Dokument.</summary>
        public string AktuellesDokument => _Anzeige.Pfad;
    }

    /// <summary>Die Tutorials: die lokalen Dateien im Ordner Tutorials, Videos öffnet das System.</summary>
    public class lanveNiaTutorials : lanveNiaHelpdesk
    {
        public lanveNiaTutorials() : base("Tutorials", "Tutorials", "lanveNiaTutorials")
        {
        }
    }

    /// <summary>
    /// Zeigt ein lokales Dokument: Bilder als Bild, HTML als Text, Text und RTF direkt; andere Dateien (PDF,
    /// Videos) öffnet "Öffnen" mit dem Programm des Systems.
    /// </summary>
    public class lanveNiaDokumentAnzeige : Panel
    {
        private static readonly string[] Bilder = { ".png", ".jpg", ".jpeg", ".bmp", ".gif", ".tif", ".tiff" };
        private readonly RichTextBox _Text = new RichTextBox { Dock = DockStyle.Fill, ReadOnly = true, BorderStyle = BorderStyle.None, BackColor = SystemColors.Window };
        private readonly PictureBox _Bild = new PictureBox { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom };
        private readonly Button _Oeffnen = new Button { Text = "Öffnen", Dock = DockStyle.Bottom };

        public lanveNiaDokumentAnzeige()
        {
            // The fill controls come before the bottom button, so the button keeps its strip.
            Controls.Add(_Text);
            Controls.Add(_Bild);
            Controls.Add(_Oeffnen);
            _Oeffnen.Click += (xS, xE) =>
            {
                // Shell execution opens the file with the program the system assigns to it.
                if (File.Exists(Pfad)) Process.Start(new ProcessStartInfo(Pfad) { UseShellExecute = true });
            };
            Leeren();
        }

        public string Pfad { get; private set; }

        public void Leeren()
        {
            Pfad = null;
            // The previous image is disposed before each new document.
            _Bild.Image?.Dispose();
            _Bild.Image = null;
            _Bild.Visible = _Oeffnen.Visible = false;
            _Text.Visible = true;
            _Text.Clear();
        }

        public void ZeigeText(string xText)
        {
            Leeren();
            _Text.Text = xText;
        }

        public void Zeige(string xPfad)
        {
            Leeren();
            // The path is kept even for a missing file, so AktuellesDokument still reports the
            // request.
            Pfad = xPfad;
            if (!File.Exists(xPfad))
            {
                _Text.Text = $"Das Dokument {xPfad} ist nicht vorhanden.";
                return;
            }
            var xEndung = Path.GetExtension(xPfad).ToLowerInvariant();
            if (Bilder.Contains(xEndung))
            {
                // Reading the bytes first leaves the file unlocked; the stream stays with the
                // image, which Leeren disposes.
                _Bild.Image = Image.FromStream(new MemoryStream(File.ReadAllBytes(xPfad)));
                _Bild.Visible = true;
                _Text.Visible = false;
            }
            else if (xEndung == ".html" || xEndung == ".htm")
            {
                var xHtml = new HtmlAgilityPack.HtmlDocument();
                xHtml.Load(xPfad);
                // SelectNodes returns null when nothing matches; ToList copies the nodes before
                // they are removed.
                foreach (var xNode in xHtml.DocumentNode.SelectNodes("//script|//style")?.ToList() ?? Enumerable.Empty<HtmlAgilityPack.HtmlNode>()) xNode.Remove();
                var xZeilen = HtmlAgilityPack.HtmlEntity.DeEntitize(xHtml.DocumentNode.InnerText).Split('\n').Select(xF => xF.Trim());
                _Text.Text = string.Join(Environment.NewLine, xZeilen.Where(xF => xF.Length > 0)).Trim();
                _Oeffnen.Visible = true;
            }
            else if (xEndung == ".rtf") _Text.LoadFile(xPfad, RichTextBoxStreamType.RichText);
            else if (xEndung == ".txt" || xEndung == ".log") _Text.Text = File.ReadAllText(xPfad);
            else
            {
                _Text.Text = $"{Path.GetFileName(xPfad)}{Environment.NewLine}{Environment.NewLine}Dieses Dokument wird mit \"Öffnen\" im Programm des Systems gezeigt.";
                _Oeffnen.Visible = true;
            }
        }
    }
}
