using System;
using System.ComponentModel;
using System.Windows.Forms;

using BRIRITOR.Majesty.Leitstand.ResourcesLayer.Properties;

namespace BRIRITOR.Selbetra.Leitstand.PresentationLayer.Forms
{
    /// <summary>
    /// Copyright- und Lizenzinfos auf einen Blick
    /// </summary>
    public partial class lanveNiaLicenseInfo
    {
        /// <summary>
        /// An immutable record of one component: display name, license title, homepage URL and
        /// license file name, all set only by the constructor.
        /// </summary>
        private struct OpenSourceProject
        {
            public OpenSourceProject(
                [Localizable(false)] string xName,
                string xLicenseName,
                [Localizable(false)] string xHomepage,
                [Localizable(false)] string xLicenseId)
            {
                Name = xName;
                LicenseName = xLicenseName;
                Homepage = xHomepage;
                LicenseId = xLicenseId;
            }

            public string Homepage { get; }
            public string LicenseId { get; }
            public string LicenseName { get; }
            public string Name { get; }
        }

        public lanveNiaLicenseInfo()
            : base()
        {
            this.InitializeComponent();

            // The order of this array is the top-to-bottom order of the rows on the form.
            var OpenSourceProjects =
                new[]
                    {
                        new OpenSourceProject("log4net", "Apache License, Version 2.0", "https://logging.apache.org/log4net/", "log4net.Apache.txt"),
                        new OpenSourceProject("MetroFramework", "MIT License", "https://github.com/dennismagno/metroframework-modern-ui", "metroframework.MIT.txt"),
                        new OpenSourceProject("Newtonsoft.JSON", "MIT License", "http://www.newtonsoft.com/json", "Newtonsoft.MIT.txt"),
                        new OpenSourceProject("Ionic.Zip", "Microsoft Public License (MS-PL)", "https://dotnetzip.codeplex.com/license", "Ionic.Microsoft.txt"),
                        new OpenSourceProject("HtmlAgilityPack", "MIT License", "https://github.com/zzzprojects/html-agility-pack", "HtmlAgilityPack.txt")
                    };

            // Rows start 3 px below the heading label; with the designer values this is 163 + 22 +
            // 3 = 188.
            var iTop = this.briritorLabel3.Top + this.briritorLabel3.Height + 3;

            foreach (var x in OpenSourceProjects)
            {
                LinkLabel iLabel = GetLinkLabel(x);
                // set position and handle click event
                iLabel.Top = iTop;
                iLabel.Left = this.briritorLabel3.Left;
                iLabel.LinkClicked += LinkOnLinkClicked;
                // add label to form
                this.Controls.Add(iLabel);

                // set top for next one and increase form's height; add 3 pixels for height-spacing
                var iSpacingAndHeight = iLabel.Height + 3;
                iTop += iSpacingAndHeight;
                // Growing the form by the same step as iTop keeps room for every added row, so
                // five rows add five label heights plus 15 px.
                this.Height += iSpacingAndHeight;
            }
        }

        private static LinkLabel GetLinkLabel(OpenSourceProject xProject)
        {
            // AutoSize lets the label take its size from its text, and the constructor's spacing
            // relies on that Height.
            var iLabel = new LinkLabel
                             {
                                 AutoSize = true,
                                 Text = xProject.Name + " - " + xProject.LicenseName
                             };

            // The first link spans the project name and carries the homepage URL as LinkData.
            iLabel.Links.Add(
                new LinkLabel.Link(
                    0,
                    xProject.Name.Length,
                    xProject.Homepage) { Description = (xProject.Name + " Homepage") });

            var iLink = 3 + xProject.Name.Length;
            iLabel.Links.Add(
                new LinkLabel.Link(
                    iLink,
                    iLink + xProject.LicenseName.Length,
                    "license://" + xProject.LicenseId)
                {
                    Description = xProject.Name + " License"
                });
            return iLabel;
        }

        private static void LinkOnLinkClicked(object xSender, LinkLabelLinkClickedEventArgs xArgs)
        {
            // Every link added in GetLinkLabel carries a string. The Uri constructor throws if
            // that string is not a valid absolute URI.
            var iUri = new Uri((string)xArgs.Link.LinkData);

            switch (iUri.Scheme)
            {
                case "http":
                case "https":
                    System.Diagnostics.Process.Start(iUri.AbsoluteUri);
                    break;
                case "license":
                    // For license links the URI host holds the license file name. Any other scheme
                    // falls through and does nothing.
                    System.Diagnostics.Process.Start(System.IO.Path.Combine(System.IO.Path.Combine(Application.StartupPath, @"LICENSES"), iUri.Host));
                    break;
            }
        }
    }
}
