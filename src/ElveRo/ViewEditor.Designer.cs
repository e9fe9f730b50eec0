namespace ElveRo
{
    partial class ViewEditor
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void UpdateMenuItem()
        {
            this.open = new System.Windows.Forms.Label();
            this.textInput = new System.Windows.Forms.Label();
            this.valuesDirect = new System.Windows.Forms.Label();
            this.arrayHandle = new System.Windows.Forms.Label();
            this.activeId = new System.Windows.Forms.Label();
            this.nameHandle = new System.Windows.Forms.Label();
            this.activeData = new System.Windows.Forms.Label();
            this.cegNev = new System.Windows.Forms.TextBox();
            this.avatar = new System.Windows.Forms.TextBox();
            this.partnerNev = new System.Windows.Forms.TextBox();
            this.OsszKedv = new System.Windows.Forms.TextBox();
            this.kezelo = new System.Windows.Forms.TextBox();
            this.sorszamTako = new System.Windows.Forms.TextBox();
            this.perResource = new System.Windows.Forms.ComboBox();
            this.date = new System.Windows.Forms.DateTimePicker();
            this.pathHeader = new System.Windows.Forms.Label();
            this.cmdSccrpy = new System.Windows.Forms.Button();
            this.previousJob = new System.Windows.Forms.TextBox();
            this.optionsHandle = new System.Windows.Forms.Label();
            this.mapItem = new System.Windows.Forms.TextBox();
            this.consumerHeight = new System.Windows.Forms.TextBox();
            this.filterDisposed = new System.Windows.Forms.TextBox();
            this.lineToken = new System.Windows.Forms.TextBox();
            this.firstLog = new System.Windows.Forms.TextBox();
            this.nextUrl = new System.Windows.Forms.TextBox();
            this.valuesID = new System.Windows.Forms.TextBox();
            this.previousPath = new System.Windows.Forms.TextBox();
            this.urlSet = new System.Windows.Forms.TextBox();
            this.nameMap = new System.Windows.Forms.TextBox();
            this.queryToken = new System.Windows.Forms.TextBox();
            this.containerSet = new System.Windows.Forms.TextBox();
            this.AddStyle = new System.Windows.Forms.Button();
            this.BindImage = new System.Windows.Forms.Button();
            this.cmdSchecm = new System.Windows.Forms.Button();
            this.OptionsGroupBox = new System.Windows.Forms.GroupBox();
            this.szallitolevelCheckBox = new System.Windows.Forms.CheckBox();
            this.eidtProfileBtn = new System.Windows.Forms.Button();
            this.vevoPartnerAdoszam = new System.Windows.Forms.TextBox();
            this.vevoPartnerAdoszamLabel = new System.Windows.Forms.Label();
            this.LogManager = new System.Windows.Forms.Label();
            this.parentTimer = new System.Windows.Forms.TextBox();
            this.OptionsGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // open
            // 
            this.open.AutoSize = true;
            this.open.Location = new System.Drawing.Point(8, 48);
            this.open.Name = ImageToken.ChangeDatabase(400109);
            this.open.Size = new System.Drawing.Size(39, 13);
            this.open.TabIndex = 0;
            this.open.Text = ImageToken.ChangeDatabase(264288);
            // 
            // textInput
            // 
            this.textInput.AutoSize = true;
            this.textInput.Location = new System.Drawing.Point(623, 26);
            this.textInput.Name = ImageToken.ChangeDatabase(400132);
            this.textInput.Size = new System.Drawing.Size(47, 13);
            this.textInput.TabIndex = 1;
            this.textInput.Text = ImageToken.ChangeDatabase(272081);
            this.textInput.Visible = false;
            // 
            // valuesDirect
            // 
            this.valuesDirect.AutoSize = true;
            this.valuesDirect.Location = new System.Drawing.Point(192, 128);
            this.valuesDirect.Name = ImageToken.ChangeDatabase(400153);
            this.valuesDirect.Size = new System.Drawing.Size(42, 13);
            this.valuesDirect.TabIndex = 3;
            this.valuesDirect.Text = ImageToken.ChangeDatabase(266660);
            // 
            // arrayHandle
            // 
            this.arrayHandle.AutoSize = true;
            this.arrayHandle.Location = new System.Drawing.Point(8, 128);
            this.arrayHandle.Name = ImageToken.ChangeDatabase(400172);
            this.arrayHandle.Size = new System.Drawing.Size(60, 13);
            this.arrayHandle.TabIndex = 2;
            this.arrayHandle.Text = ImageToken.ChangeDatabase(266673);
            // 
            // activeId
            // 
            this.activeId.AutoSize = true;
            this.activeId.Location = new System.Drawing.Point(372, 26);
            this.activeId.Name = ImageToken.ChangeDatabase(400199);
            this.activeId.Size = new System.Drawing.Size(43, 13);
            this.activeId.TabIndex = 5;
            this.activeId.Text = ImageToken.ChangeDatabase(235942);
            // 
            // nameHandle
            // 
            this.nameHandle.AutoSize = true;
            this.nameHandle.Location = new System.Drawing.Point(8, 73);
            this.nameHandle.Name = ImageToken.ChangeDatabase(400220);
            this.nameHandle.Size = new System.Drawing.Size(45, 13);
            this.nameHandle.TabIndex = 4;
            this.nameHandle.Text = ImageToken.ChangeDatabase(266620);
            // 
            // activeData
            // 
            this.activeData.AutoSize = true;
            this.activeData.Location = new System.Drawing.Point(648, 128);
            this.activeData.Name = ImageToken.ChangeDatabase(338692);
            this.activeData.Size = new System.Drawing.Size(79, 13);
            this.activeData.TabIndex = 6;
            this.activeData.Text = ImageToken.ChangeDatabase(400243);
            // 
            // cegNev
            // 
            this.cegNev.Enabled = false;
            this.cegNev.Location = new System.Drawing.Point(88, 45);
            this.cegNev.Name = ImageToken.ChangeDatabase(400274);
            this.cegNev.Size = new System.Drawing.Size(243, 20);
            this.cegNev.TabIndex = 3;
            // 
            // avatar
            // 
            this.avatar.Enabled = false;
            this.avatar.Location = new System.Drawing.Point(694, 23);
            this.avatar.Name = ImageToken.ChangeDatabase(307841);
            this.avatar.Size = new System.Drawing.Size(78, 20);
            this.avatar.TabIndex = 9;
            this.avatar.Visible = false;
            // 
            // partnerNev
            // 
            this.partnerNev.Location = new System.Drawing.Point(88, 71);
            this.partnerNev.Name = ImageToken.ChangeDatabase(400297);
            this.partnerNev.Size = new System.Drawing.Size(243, 20);
            this.partnerNev.TabIndex = 4;
            // 
            // OsszKedv
            // 
            this.OsszKedv.Location = new System.Drawing.Point(646, 144);
            this.OsszKedv.Name = ImageToken.ChangeDatabase(400320);
            this.OsszKedv.Size = new System.Drawing.Size(127, 20);
            this.OsszKedv.TabIndex = 11;
            this.OsszKedv.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.OsszKedv.Validating += new System.ComponentModel.CancelEventHandler(this.ChangeDatabase);
            // 
            // kezelo
            // 
            this.kezelo.Location = new System.Drawing.Point(188, 144);
            this.kezelo.Name = ImageToken.ChangeDatabase(400341);
            this.kezelo.Size = new System.Drawing.Size(174, 20);
            this.kezelo.TabIndex = 9;
            // 
            // sorszamTako
            // 
            this.sorszamTako.Location = new System.Drawing.Point(8, 144);
            this.sorszamTako.Name = ImageToken.ChangeDatabase(400362);
            this.sorszamTako.Size = new System.Drawing.Size(174, 20);
            this.sorszamTako.TabIndex = 8;
            // 
            // perResource
            // 
            this.perResource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.perResource.FormattingEnabled = true;
            this.perResource.Location = new System.Drawing.Point(421, 22);
            this.perResource.Name = ImageToken.ChangeDatabase(400391);
            this.perResource.Size = new System.Drawing.Size(184, 21);
            this.perResource.TabIndex = 2;
            this.perResource.SelectedIndexChanged += new System.EventHandler(this.DetachResource);
            // 
            // date
            // 
            this.date.Location = new System.Drawing.Point(88, 19);
            this.date.Name = ImageToken.ChangeDatabase(310432);
            this.date.Size = new System.Drawing.Size(131, 20);
            this.date.TabIndex = 1;
            // 
            // pathHeader
            // 
            this.pathHeader.AutoSize = true;
            this.pathHeader.Location = new System.Drawing.Point(8, 23);
            this.pathHeader.Name = ImageToken.ChangeDatabase(363866);
            this.pathHeader.Size = new System.Drawing.Size(38, 13);
            this.pathHeader.TabIndex = 16;
            this.pathHeader.Text = ImageToken.ChangeDatabase(203939);
            // 
            // cmdSccrpy
            // 
            this.cmdSccrpy.Location = new System.Drawing.Point(584, 289);
            this.cmdSccrpy.Name = ImageToken.ChangeDatabase(400410);
            this.cmdSccrpy.Size = new System.Drawing.Size(79, 24);
            this.cmdSccrpy.TabIndex = 25;
            this.cmdSccrpy.Text = ImageToken.ChangeDatabase(328277);
            this.cmdSccrpy.UseVisualStyleBackColor = true;
            this.cmdSccrpy.Click += new System.EventHandler(this.PrintNetwork);
            // 
            // previousJob
            // 
            this.previousJob.Location = new System.Drawing.Point(368, 144);
            this.previousJob.Name = ImageToken.ChangeDatabase(400431);
            this.previousJob.Size = new System.Drawing.Size(272, 20);
            this.previousJob.TabIndex = 10;
            // 
            // optionsHandle
            // 
            this.optionsHandle.AutoSize = true;
            this.optionsHandle.Location = new System.Drawing.Point(372, 128);
            this.optionsHandle.Name = ImageToken.ChangeDatabase(502);
            this.optionsHandle.Size = new System.Drawing.Size(43, 13);
            this.optionsHandle.TabIndex = 18;
            this.optionsHandle.Text = ImageToken.ChangeDatabase(266694);
            // 
            // mapItem
            // 
            this.mapItem.Location = new System.Drawing.Point(368, 170);
            this.mapItem.Name = ImageToken.ChangeDatabase(400452);
            this.mapItem.Size = new System.Drawing.Size(272, 20);
            this.mapItem.TabIndex = 14;
            // 
            // consumerHeight
            // 
            this.consumerHeight.Location = new System.Drawing.Point(8, 170);
            this.consumerHeight.Name = ImageToken.ChangeDatabase(400473);
            this.consumerHeight.Size = new System.Drawing.Size(174, 20);
            this.consumerHeight.TabIndex = 12;
            // 
            // filterDisposed
            // 
            this.filterDisposed.Location = new System.Drawing.Point(188, 170);
            this.filterDisposed.Name = ImageToken.ChangeDatabase(400502);
            this.filterDisposed.Size = new System.Drawing.Size(174, 20);
            this.filterDisposed.TabIndex = 13;
            // 
            // lineToken
            // 
            this.lineToken.Location = new System.Drawing.Point(646, 170);
            this.lineToken.Name = ImageToken.ChangeDatabase(400523);
            this.lineToken.Size = new System.Drawing.Size(127, 20);
            this.lineToken.TabIndex = 15;
            this.lineToken.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.lineToken.Validating += new System.ComponentModel.CancelEventHandler(this.ChangeDatabase);
            // 
            // firstLog
            // 
            this.firstLog.Location = new System.Drawing.Point(368, 196);
            this.firstLog.Name = ImageToken.ChangeDatabase(400544);
            this.firstLog.Size = new System.Drawing.Size(272, 20);
            this.firstLog.TabIndex = 18;
            // 
            // nextUrl
            // 
            this.nextUrl.Location = new System.Drawing.Point(8, 196);
            this.nextUrl.Name = ImageToken.ChangeDatabase(400565);
            this.nextUrl.Size = new System.Drawing.Size(174, 20);
            this.nextUrl.TabIndex = 16;
            // 
            // valuesID
            // 
            this.valuesID.Location = new System.Drawing.Point(188, 196);
            this.valuesID.Name = ImageToken.ChangeDatabase(400594);
            this.valuesID.Size = new System.Drawing.Size(174, 20);
            this.valuesID.TabIndex = 17;
            // 
            // previousPath
            // 
            this.previousPath.Location = new System.Drawing.Point(646, 196);
            this.previousPath.Name = ImageToken.ChangeDatabase(400615);
            this.previousPath.Size = new System.Drawing.Size(127, 20);
            this.previousPath.TabIndex = 19;
            this.previousPath.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.previousPath.Validating += new System.ComponentModel.CancelEventHandler(this.ChangeDatabase);
            // 
            // urlSet
            // 
            this.urlSet.Location = new System.Drawing.Point(368, 222);
            this.urlSet.Name = ImageToken.ChangeDatabase(400636);
            this.urlSet.Size = new System.Drawing.Size(272, 20);
            this.urlSet.TabIndex = 22;
            // 
            // nameMap
            // 
            this.nameMap.Location = new System.Drawing.Point(8, 222);
            this.nameMap.Name = ImageToken.ChangeDatabase(400657);
            this.nameMap.Size = new System.Drawing.Size(174, 20);
            this.nameMap.TabIndex = 20;
            // 
            // queryToken
            // 
            this.queryToken.Location = new System.Drawing.Point(188, 222);
            this.queryToken.Name = ImageToken.ChangeDatabase(400686);
            this.queryToken.Size = new System.Drawing.Size(174, 20);
            this.queryToken.TabIndex = 21;
            // 
            // containerSet
            // 
            this.containerSet.Location = new System.Drawing.Point(646, 222);
            this.containerSet.Name = ImageToken.ChangeDatabase(400707);
            this.containerSet.Size = new System.Drawing.Size(127, 20);
            this.containerSet.TabIndex = 23;
            this.containerSet.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.containerSet.Validating += new System.ComponentModel.CancelEventHandler(this.ChangeDatabase);
            // 
            // AddStyle
            // 
            this.AddStyle.Location = new System.Drawing.Point(340, 69);
            this.AddStyle.Name = ImageToken.ChangeDatabase(327664);
            this.AddStyle.Size = new System.Drawing.Size(51, 23);
            this.AddStyle.TabIndex = 5;
            this.AddStyle.Text = ImageToken.ChangeDatabase(311385);
            this.AddStyle.UseVisualStyleBackColor = true;
            this.AddStyle.Click += new System.EventHandler(this.OpenCommand);
            // 
            // BindImage
            // 
            this.BindImage.Location = new System.Drawing.Point(397, 69);
            this.BindImage.Name = ImageToken.ChangeDatabase(400728);
            this.BindImage.Size = new System.Drawing.Size(50, 23);
            this.BindImage.TabIndex = 6;
            this.BindImage.Text = ImageToken.ChangeDatabase(276539);
            this.BindImage.UseVisualStyleBackColor = true;
            this.BindImage.Click += new System.EventHandler(this.QuoteNode);
            // 
            // cmdSchecm
            // 
            this.cmdSchecm.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdSchecm.Location = new System.Drawing.Point(503, 290);
            this.cmdSchecm.Name = ImageToken.ChangeDatabase(302884);
            this.cmdSchecm.Size = new System.Drawing.Size(75, 23);
            this.cmdSchecm.TabIndex = 24;
            this.cmdSchecm.Text = ImageToken.ChangeDatabase(314422);
            this.cmdSchecm.UseVisualStyleBackColor = true;
            this.cmdSchecm.Click += new System.EventHandler(this.ChangeDatabase);
            // 
            // OptionsGroupBox
            // 
            this.OptionsGroupBox.Controls.Add(this.szallitolevelCheckBox);
            this.OptionsGroupBox.Controls.Add(this.eidtProfileBtn);
            this.OptionsGroupBox.Controls.Add(this.vevoPartnerAdoszam);
            this.OptionsGroupBox.Controls.Add(this.vevoPartnerAdoszamLabel);
            this.OptionsGroupBox.Controls.Add(this.LogManager);
            this.OptionsGroupBox.Controls.Add(this.parentTimer);
            this.OptionsGroupBox.Controls.Add(this.cmdSchecm);
            this.OptionsGroupBox.Controls.Add(this.BindImage);
            this.OptionsGroupBox.Controls.Add(this.AddStyle);
            this.OptionsGroupBox.Controls.Add(this.urlSet);
            this.OptionsGroupBox.Controls.Add(this.nameMap);
            this.OptionsGroupBox.Controls.Add(this.queryToken);
            this.OptionsGroupBox.Controls.Add(this.containerSet);
            this.OptionsGroupBox.Controls.Add(this.firstLog);
            this.OptionsGroupBox.Controls.Add(this.nextUrl);
            this.OptionsGroupBox.Controls.Add(this.valuesID);
            this.OptionsGroupBox.Controls.Add(this.previousPath);
            this.OptionsGroupBox.Controls.Add(this.mapItem);
            this.OptionsGroupBox.Controls.Add(this.consumerHeight);
            this.OptionsGroupBox.Controls.Add(this.filterDisposed);
            this.OptionsGroupBox.Controls.Add(this.lineToken);
            this.OptionsGroupBox.Controls.Add(this.previousJob);
            this.OptionsGroupBox.Controls.Add(this.optionsHandle);
            this.OptionsGroupBox.Controls.Add(this.cmdSccrpy);
            this.OptionsGroupBox.Controls.Add(this.pathHeader);
            this.OptionsGroupBox.Controls.Add(this.date);
            this.OptionsGroupBox.Controls.Add(this.perResource);
            this.OptionsGroupBox.Controls.Add(this.sorszamTako);
            this.OptionsGroupBox.Controls.Add(this.kezelo);
            this.OptionsGroupBox.Controls.Add(this.OsszKedv);
            this.OptionsGroupBox.Controls.Add(this.partnerNev);
            this.OptionsGroupBox.Controls.Add(this.avatar);
            this.OptionsGroupBox.Controls.Add(this.cegNev);
            this.OptionsGroupBox.Controls.Add(this.activeData);
            this.OptionsGroupBox.Controls.Add(this.activeId);
            this.OptionsGroupBox.Controls.Add(this.nameHandle);
            this.OptionsGroupBox.Controls.Add(this.valuesDirect);
            this.OptionsGroupBox.Controls.Add(this.arrayHandle);
            this.OptionsGroupBox.Controls.Add(this.textInput);
            this.OptionsGroupBox.Controls.Add(this.open);
            this.OptionsGroupBox.Location = new System.Drawing.Point(2, 5);
            this.OptionsGroupBox.Name = ImageToken.ChangeDatabase(400761);
            this.OptionsGroupBox.Size = new System.Drawing.Size(781, 325);
            this.OptionsGroupBox.TabIndex = 35;
            this.OptionsGroupBox.TabStop = false;
            this.OptionsGroupBox.Text = ImageToken.ChangeDatabase(263390);
            // 
            // szallitolevelCheckBox
            // 
            this.szallitolevelCheckBox.AutoSize = true;
            this.szallitolevelCheckBox.Location = new System.Drawing.Point(646, 98);
            this.szallitolevelCheckBox.Name = ImageToken.ChangeDatabase(400784);
            this.szallitolevelCheckBox.Size = new System.Drawing.Size(120, 17);
            this.szallitolevelCheckBox.TabIndex = 39;
            this.szallitolevelCheckBox.Text = ImageToken.ChangeDatabase(400829);
            this.szallitolevelCheckBox.UseVisualStyleBackColor = true;
            this.szallitolevelCheckBox.Visible = false;
            // 
            // eidtProfileBtn
            // 
            this.eidtProfileBtn.Location = new System.Drawing.Point(669, 289);
            this.eidtProfileBtn.Name = ImageToken.ChangeDatabase(400870);
            this.eidtProfileBtn.Size = new System.Drawing.Size(100, 23);
            this.eidtProfileBtn.TabIndex = 26;
            this.eidtProfileBtn.Text = ImageToken.ChangeDatabase(400905);
            this.eidtProfileBtn.UseVisualStyleBackColor = true;
            this.eidtProfileBtn.Click += new System.EventHandler(this.UpdateMenuItem);
            // 
            // vevoPartnerAdoszam
            // 
            this.vevoPartnerAdoszam.Location = new System.Drawing.Point(109, 97);
            this.vevoPartnerAdoszam.Name = ImageToken.ChangeDatabase(400938);
            this.vevoPartnerAdoszam.Size = new System.Drawing.Size(222, 20);
            this.vevoPartnerAdoszam.TabIndex = 7;
            // 
            // vevoPartnerAdoszamLabel
            // 
            this.vevoPartnerAdoszamLabel.AutoSize = true;
            this.vevoPartnerAdoszamLabel.Location = new System.Drawing.Point(8, 99);
            this.vevoPartnerAdoszamLabel.Name = ImageToken.ChangeDatabase(400979);
            this.vevoPartnerAdoszamLabel.Size = new System.Drawing.Size(95, 13);
            this.vevoPartnerAdoszamLabel.TabIndex = 38;
            this.vevoPartnerAdoszamLabel.Text = ImageToken.ChangeDatabase(401020);
            // 
            // LogManager
            // 
            this.LogManager.AutoSize = true;
            this.LogManager.Location = new System.Drawing.Point(569, 251);
            this.LogManager.Name = ImageToken.ChangeDatabase(307862);
            this.LogManager.Size = new System.Drawing.Size(71, 13);
            this.LogManager.TabIndex = 36;
            this.LogManager.Text = ImageToken.ChangeDatabase(307893);
            // 
            // parentTimer
            // 
            this.parentTimer.Enabled = false;
            this.parentTimer.Location = new System.Drawing.Point(646, 248);
            this.parentTimer.Name = ImageToken.ChangeDatabase(307939);
            this.parentTimer.Size = new System.Drawing.Size(126, 20);
            this.parentTimer.TabIndex = 35;
            this.parentTimer.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // ViewEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cmdSchecm;
            this.ClientSize = new System.Drawing.Size(789, 342);
            this.Controls.Add(this.OptionsGroupBox);
            this.Name = ImageToken.ChangeDatabase(401057);
            this.Text = ImageToken.ChangeDatabase(263390);
            this.OptionsGroupBox.ResumeLayout(false);
            this.OptionsGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

    }
}
