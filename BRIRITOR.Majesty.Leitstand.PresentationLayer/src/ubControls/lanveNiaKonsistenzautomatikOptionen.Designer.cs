namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls
{
    partial class lanveNiaKonsistenzautomatikOptionen
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBox14 = new System.Windows.Forms.GroupBox();
            this.chkKonistenzOptionenStrukturLueckenFuellen = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaCheckbox(this.components);
            this.KonistenzOptionenSchiebeVarianteStrukturUeberGeordnetenBA = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaOptionButton(this.components);
            this.KonistenzOptionenSchiebeVarianteStrukturUnterGeordnetenBA = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaOptionButton(this.components);
            this.KonistenzOptionenSchiebeVarianteStrukturAlleAnderenBA = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaOptionButton(this.components);
            this.KonistenzOptionenSchiebeVarianteStrukturNurDiesenBA = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaOptionButton(this.components);
            this.grpSchiebeoptionen = new System.Windows.Forms.GroupBox();
            this.rbPassivMitschieben = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaOptionButton(this.components);
            this.rbBeiLinksNachf = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaOptionButton(this.components);
            this.rbNurVorherige = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaOptionButton(this.components);
            this.rbNurNachfolgende = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaOptionButton(this.components);
            this.rbAlleAnderenArbeitsgaenge = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaOptionButton(this.components);
            this.chkKonsistenzEigeneArbeitsgaengeVorziehen = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaCheckbox(this.components);
            this.groupBox14.SuspendLayout();
            this.grpSchiebeoptionen.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox14
            // 
            this.groupBox14.Controls.Add(this.chkKonistenzOptionenStrukturLueckenFuellen);
            this.groupBox14.Controls.Add(this.KonistenzOptionenSchiebeVarianteStrukturUeberGeordnetenBA);
            this.groupBox14.Controls.Add(this.KonistenzOptionenSchiebeVarianteStrukturUnterGeordnetenBA);
            this.groupBox14.Controls.Add(this.KonistenzOptionenSchiebeVarianteStrukturAlleAnderenBA);
            this.groupBox14.Controls.Add(this.KonistenzOptionenSchiebeVarianteStrukturNurDiesenBA);
            this.groupBox14.Location = new System.Drawing.Point(310, 3);
            this.groupBox14.Name = "groupBox14";
            this.groupBox14.Size = new System.Drawing.Size(296, 164);
            this.groupBox14.TabIndex = 106;
            this.groupBox14.TabStop = false;
            this.groupBox14.Text = "Schiebevariante für zusammenhängende Betriebsaufträge";
            // 
            // chkKonistenzOptionenStrukturLueckenFuellen
            // 
            this.chkKonistenzOptionenStrukturLueckenFuellen.AutoSize = true;
            this.chkKonistenzOptionenStrukturLueckenFuellen.ControlBOProperty = "";
            this.chkKonistenzOptionenStrukturLueckenFuellen.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkKonistenzOptionenStrukturLueckenFuellen.Location = new System.Drawing.Point(10, 121);
            this.chkKonistenzOptionenStrukturLueckenFuellen.Name = "chkKonistenzOptionenStrukturLueckenFuellen";
            this.chkKonistenzOptionenStrukturLueckenFuellen.Size = new System.Drawing.Size(110, 17);
            this.chkKonistenzOptionenStrukturLueckenFuellen.TabIndex = 105;
            this.chkKonistenzOptionenStrukturLueckenFuellen.Text = "Lücken erst füllen";
            this.chkKonistenzOptionenStrukturLueckenFuellen.UseVisualStyleBackColor = true;
            this.chkKonistenzOptionenStrukturLueckenFuellen.VorbelegungAktiv = false;
            // 
            // KonistenzOptionenSchiebeVarianteStrukturUeberGeordnetenBA
            // 
            this.KonistenzOptionenSchiebeVarianteStrukturUeberGeordnetenBA.AutoSize = true;
            this.KonistenzOptionenSchiebeVarianteStrukturUeberGeordnetenBA.ControlBOProperty = null;
            this.KonistenzOptionenSchiebeVarianteStrukturUeberGeordnetenBA.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.KonistenzOptionenSchiebeVarianteStrukturUeberGeordnetenBA.Location = new System.Drawing.Point(10, 95);
            this.KonistenzOptionenSchiebeVarianteStrukturUeberGeordnetenBA.Name = "KonistenzOptionenSchiebeVarianteStrukturUeberGeordnetenBA";
            this.KonistenzOptionenSchiebeVarianteStrukturUeberGeordnetenBA.Size = new System.Drawing.Size(215, 17);
            this.KonistenzOptionenSchiebeVarianteStrukturUeberGeordnetenBA.TabIndex = 3;
            this.KonistenzOptionenSchiebeVarianteStrukturUeberGeordnetenBA.Text = "nur die übergeordneten Betriebsaufträge";
            this.KonistenzOptionenSchiebeVarianteStrukturUeberGeordnetenBA.UseVisualStyleBackColor = true;
            this.KonistenzOptionenSchiebeVarianteStrukturUeberGeordnetenBA.VorbelegungAktiv = true;
            // 
            // KonistenzOptionenSchiebeVarianteStrukturUnterGeordnetenBA
            // 
            this.KonistenzOptionenSchiebeVarianteStrukturUnterGeordnetenBA.AutoSize = true;
            this.KonistenzOptionenSchiebeVarianteStrukturUnterGeordnetenBA.ControlBOProperty = null;
            this.KonistenzOptionenSchiebeVarianteStrukturUnterGeordnetenBA.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.KonistenzOptionenSchiebeVarianteStrukturUnterGeordnetenBA.Location = new System.Drawing.Point(10, 70);
            this.KonistenzOptionenSchiebeVarianteStrukturUnterGeordnetenBA.Name = "KonistenzOptionenSchiebeVarianteStrukturUnterGeordnetenBA";
            this.KonistenzOptionenSchiebeVarianteStrukturUnterGeordnetenBA.Size = new System.Drawing.Size(224, 17);
            this.KonistenzOptionenSchiebeVarianteStrukturUnterGeordnetenBA.TabIndex = 2;
            this.KonistenzOptionenSchiebeVarianteStrukturUnterGeordnetenBA.Text = "nur die untergeordnenten Betriebsaufträge";
            this.KonistenzOptionenSchiebeVarianteStrukturUnterGeordnetenBA.UseVisualStyleBackColor = true;
            this.KonistenzOptionenSchiebeVarianteStrukturUnterGeordnetenBA.VorbelegungAktiv = true;
            // 
            // KonistenzOptionenSchiebeVarianteStrukturAlleAnderenBA
            // 
            this.KonistenzOptionenSchiebeVarianteStrukturAlleAnderenBA.AutoSize = true;
            this.KonistenzOptionenSchiebeVarianteStrukturAlleAnderenBA.ControlBOProperty = null;
            this.KonistenzOptionenSchiebeVarianteStrukturAlleAnderenBA.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.KonistenzOptionenSchiebeVarianteStrukturAlleAnderenBA.Location = new System.Drawing.Point(10, 45);
            this.KonistenzOptionenSchiebeVarianteStrukturAlleAnderenBA.Name = "KonistenzOptionenSchiebeVarianteStrukturAlleAnderenBA";
            this.KonistenzOptionenSchiebeVarianteStrukturAlleAnderenBA.Size = new System.Drawing.Size(222, 17);
            this.KonistenzOptionenSchiebeVarianteStrukturAlleAnderenBA.TabIndex = 1;
            this.KonistenzOptionenSchiebeVarianteStrukturAlleAnderenBA.Text = "alle anderen Betriebsaufträge mitschieben";
            this.KonistenzOptionenSchiebeVarianteStrukturAlleAnderenBA.UseVisualStyleBackColor = true;
            this.KonistenzOptionenSchiebeVarianteStrukturAlleAnderenBA.VorbelegungAktiv = true;
            // 
            // KonistenzOptionenSchiebeVarianteStrukturNurDiesenBA
            // 
            this.KonistenzOptionenSchiebeVarianteStrukturNurDiesenBA.AutoSize = true;
            this.KonistenzOptionenSchiebeVarianteStrukturNurDiesenBA.Checked = true;
            this.KonistenzOptionenSchiebeVarianteStrukturNurDiesenBA.ControlBOProperty = null;
            this.KonistenzOptionenSchiebeVarianteStrukturNurDiesenBA.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.KonistenzOptionenSchiebeVarianteStrukturNurDiesenBA.Location = new System.Drawing.Point(10, 20);
            this.KonistenzOptionenSchiebeVarianteStrukturNurDiesenBA.Name = "KonistenzOptionenSchiebeVarianteStrukturNurDiesenBA";
            this.KonistenzOptionenSchiebeVarianteStrukturNurDiesenBA.Size = new System.Drawing.Size(148, 17);
            this.KonistenzOptionenSchiebeVarianteStrukturNurDiesenBA.TabIndex = 0;
            this.KonistenzOptionenSchiebeVarianteStrukturNurDiesenBA.TabStop = true;
            this.KonistenzOptionenSchiebeVarianteStrukturNurDiesenBA.Text = "nur diesen Betriebsauftrag";
            this.KonistenzOptionenSchiebeVarianteStrukturNurDiesenBA.UseVisualStyleBackColor = true;
            this.KonistenzOptionenSchiebeVarianteStrukturNurDiesenBA.VorbelegungAktiv = true;
            // 
            // grpSchiebeoptionen
            // 
            this.grpSchiebeoptionen.BackColor = System.Drawing.Color.Transparent;
            this.grpSchiebeoptionen.Controls.Add(this.rbPassivMitschieben);
            this.grpSchiebeoptionen.Controls.Add(this.rbBeiLinksNachf);
            this.grpSchiebeoptionen.Controls.Add(this.rbNurVorherige);
            this.grpSchiebeoptionen.Controls.Add(this.rbNurNachfolgende);
            this.grpSchiebeoptionen.Controls.Add(this.rbAlleAnderenArbeitsgaenge);
            this.grpSchiebeoptionen.Location = new System.Drawing.Point(3, 3);
            this.grpSchiebeoptionen.Name = "grpSchiebeoptionen";
            this.grpSchiebeoptionen.Size = new System.Drawing.Size(297, 164);
            this.grpSchiebeoptionen.TabIndex = 105;
            this.grpSchiebeoptionen.TabStop = false;
            this.grpSchiebeoptionen.Text = "Schiebeoptionen innerhalb des Arbeitsplans";
            // 
            // rbPassivMitschieben
            // 
            this.rbPassivMitschieben.AutoSize = true;
            this.rbPassivMitschieben.ControlBOProperty = "";
            this.rbPassivMitschieben.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rbPassivMitschieben.Location = new System.Drawing.Point(7, 121);
            this.rbPassivMitschieben.Name = "rbPassivMitschieben";
            this.rbPassivMitschieben.Size = new System.Drawing.Size(186, 17);
            this.rbPassivMitschieben.TabIndex = 59;
            this.rbPassivMitschieben.Text = "Passive Arbeitsgänge mitschieben";
            this.rbPassivMitschieben.UseVisualStyleBackColor = true;
            this.rbPassivMitschieben.VorbelegungAktiv = true;
            // 
            // rbBeiLinksNachf
            // 
            this.rbBeiLinksNachf.AutoSize = true;
            this.rbBeiLinksNachf.ControlBOProperty = "";
            this.rbBeiLinksNachf.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rbBeiLinksNachf.Location = new System.Drawing.Point(7, 97);
            this.rbBeiLinksNachf.Name = "rbBeiLinksNachf";
            this.rbBeiLinksNachf.Size = new System.Drawing.Size(225, 17);
            this.rbBeiLinksNachf.TabIndex = 5;
            this.rbBeiLinksNachf.Text = "bei links Nachf. halten, bei rechts auffüllen";
            this.rbBeiLinksNachf.UseVisualStyleBackColor = true;
            this.rbBeiLinksNachf.VorbelegungAktiv = true;
            // 
            // rbNurVorherige
            // 
            this.rbNurVorherige.AutoSize = true;
            this.rbNurVorherige.ControlBOProperty = "";
            this.rbNurVorherige.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rbNurVorherige.Location = new System.Drawing.Point(7, 72);
            this.rbNurVorherige.Name = "rbNurVorherige";
            this.rbNurVorherige.Size = new System.Drawing.Size(175, 17);
            this.rbNurVorherige.TabIndex = 4;
            this.rbNurVorherige.Text = "nur die vorherigen Arbeitsgänge";
            this.rbNurVorherige.UseVisualStyleBackColor = true;
            this.rbNurVorherige.VorbelegungAktiv = true;
            // 
            // rbNurNachfolgende
            // 
            this.rbNurNachfolgende.AutoSize = true;
            this.rbNurNachfolgende.ControlBOProperty = "";
            this.rbNurNachfolgende.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rbNurNachfolgende.Location = new System.Drawing.Point(7, 47);
            this.rbNurNachfolgende.Name = "rbNurNachfolgende";
            this.rbNurNachfolgende.Size = new System.Drawing.Size(196, 17);
            this.rbNurNachfolgende.TabIndex = 3;
            this.rbNurNachfolgende.Text = "nur die nachfolgenden Arbeitsgänge";
            this.rbNurNachfolgende.UseVisualStyleBackColor = true;
            this.rbNurNachfolgende.VorbelegungAktiv = true;
            // 
            // rbAlleAnderenArbeitsgaenge
            // 
            this.rbAlleAnderenArbeitsgaenge.AutoSize = true;
            this.rbAlleAnderenArbeitsgaenge.Checked = true;
            this.rbAlleAnderenArbeitsgaenge.ControlBOProperty = "";
            this.rbAlleAnderenArbeitsgaenge.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rbAlleAnderenArbeitsgaenge.Location = new System.Drawing.Point(7, 22);
            this.rbAlleAnderenArbeitsgaenge.Name = "rbAlleAnderenArbeitsgaenge";
            this.rbAlleAnderenArbeitsgaenge.Size = new System.Drawing.Size(207, 17);
            this.rbAlleAnderenArbeitsgaenge.TabIndex = 1;
            this.rbAlleAnderenArbeitsgaenge.TabStop = true;
            this.rbAlleAnderenArbeitsgaenge.Text = "alle anderen Arbeitsgänge mitschieben";
            this.rbAlleAnderenArbeitsgaenge.UseVisualStyleBackColor = true;
            this.rbAlleAnderenArbeitsgaenge.VorbelegungAktiv = true;
            // 
            // chkKonsistenzEigeneArbeitsgaengeVorziehen
            // 
            this.chkKonsistenzEigeneArbeitsgaengeVorziehen.AutoSize = true;
            this.chkKonsistenzEigeneArbeitsgaengeVorziehen.ControlBOProperty = "";
            this.chkKonsistenzEigeneArbeitsgaengeVorziehen.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkKonsistenzEigeneArbeitsgaengeVorziehen.Location = new System.Drawing.Point(10, 173);
            this.chkKonsistenzEigeneArbeitsgaengeVorziehen.Name = "chkKonsistenzEigeneArbeitsgaengeVorziehen";
            this.chkKonsistenzEigeneArbeitsgaengeVorziehen.Size = new System.Drawing.Size(274, 17);
            this.chkKonsistenzEigeneArbeitsgaengeVorziehen.TabIndex = 107;
            this.chkKonsistenzEigeneArbeitsgaengeVorziehen.Text = "Eigene Arbeitsgänge auch bei Konsistenz vorziehen ";
            this.chkKonsistenzEigeneArbeitsgaengeVorziehen.UseVisualStyleBackColor = true;
            this.chkKonsistenzEigeneArbeitsgaengeVorziehen.VorbelegungAktiv = false;
            // 
            // lanveNiaKonsistenzautomatikOptionen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chkKonsistenzEigeneArbeitsgaengeVorziehen);
            this.Controls.Add(this.groupBox14);
            this.Controls.Add(this.grpSchiebeoptionen);
            this.Name = "lanveNiaKonsistenzautomatikOptionen";
            this.Size = new System.Drawing.Size(608, 324);
            this.groupBox14.ResumeLayout(false);
            this.groupBox14.PerformLayout();
            this.grpSchiebeoptionen.ResumeLayout(false);
            this.grpSchiebeoptionen.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        private System.Windows.Forms.GroupBox groupBox14;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaCheckbox chkKonistenzOptionenStrukturLueckenFuellen;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaOptionButton KonistenzOptionenSchiebeVarianteStrukturUeberGeordnetenBA;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaOptionButton KonistenzOptionenSchiebeVarianteStrukturUnterGeordnetenBA;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaOptionButton KonistenzOptionenSchiebeVarianteStrukturAlleAnderenBA;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaOptionButton KonistenzOptionenSchiebeVarianteStrukturNurDiesenBA;
        private System.Windows.Forms.GroupBox grpSchiebeoptionen;
        private ubControls.lanveNiaOptionButton rbPassivMitschieben;
        private ubControls.lanveNiaOptionButton rbBeiLinksNachf;
        private ubControls.lanveNiaOptionButton rbNurVorherige;
        private ubControls.lanveNiaOptionButton rbNurNachfolgende;
        private ubControls.lanveNiaOptionButton rbAlleAnderenArbeitsgaenge;
        private lanveNiaCheckbox chkKonsistenzEigeneArbeitsgaengeVorziehen;
    }
}
