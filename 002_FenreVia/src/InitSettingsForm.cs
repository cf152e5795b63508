/*
 * Lets the user pick the interface language from the cultures that have resources for this
 * program, and then saves that choice. The constructor builds the controls and then fills the
 * list. populateCultureDropDown sets the stored language to en-US, checks every culture on the
 * system against the Localization resources, and stores the supported ones in supportedCultures
 * keyed by display name. Pressing Ok looks the chosen name up in that list, switches the thread's
 * UI culture and saves the culture name through Localization.SetLanguage.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;
using System.Resources;
using System.Reflection;
using System.Threading;

namespace FenreVia
{
    public class InitSettingsForm : Form
    {
        public Localization localization;
        /// <summary>
        /// Keys are DisplayName strings, the same text shown in the combo box, so the selected item
        /// maps back to its culture. SortedList.Add throws on a duplicate display name.
        /// </summary>
        public SortedList<string, CultureInfo> supportedCultures = new SortedList<string, CultureInfo>();

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private ComboBox comboBoxLanguages;
        private Button buttonOk;

        public InitSettingsForm()
        {
            InitializeComponent();
            populateCultureDropDown();
        }

        private void populateCultureDropDown()
        {
            // Writing en-US first makes GetLanguage below return en-US, so that culture is
            // preselected when it is supported. Settings must already be initialized.
            Settings.Set("Language", "en-US");
            localization = new Localization();
            CultureInfo[] cultures = CultureInfo.GetCultures(CultureTypes.AllCultures);

            //select default language
            string lang = "en-US";

            //add supported cultures to dictionary
            foreach (CultureInfo culture in cultures)
            {
                // Only cultures with a resource set of their own pass, so the list shows just the
                // languages that have text.
                if (localization.Exists(culture))
                {
                    supportedCultures.Add(culture.DisplayName, culture);
                    comboBoxLanguages.Items.Add(culture.DisplayName);

                    //select current language
                    if (culture.Name == localization.GetLanguage())
                    {
                        lang = culture.DisplayName;
                    }
                }
            }

            comboBoxLanguages.SelectedItem = lang;
        }

        private void comboBoxLanguages_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void UpdateLanguage()
        {

        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            string lang = (string)comboBoxLanguages.SelectedItem;

            // In a DropDownList combo box, SelectedItem and Text hold the same display name, so
            // both lookups hit the same entry. With nothing selected, lang is null and the lookup
            // throws.
            Thread.CurrentThread.CurrentUICulture = supportedCultures[lang];
            // Stores the culture name, such as en-US, rather than the display name, so
            // Localization.Get can build a CultureInfo from it.
            localization.SetLanguage(supportedCultures[comboBoxLanguages.Text].Name);

            UpdateLanguage();
            Close();
        }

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

        private void InitializeComponent()
        {
            this.comboBoxLanguages = new System.Windows.Forms.ComboBox();
            this.buttonOk = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // comboBoxLanguages
            // 
            this.comboBoxLanguages.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLanguages.FormattingEnabled = true;
            this.comboBoxLanguages.Location = new System.Drawing.Point(12, 12);
            this.comboBoxLanguages.Name = "comboBoxLanguages";
            this.comboBoxLanguages.Size = new System.Drawing.Size(167, 21);
            this.comboBoxLanguages.TabIndex = 1;
            this.comboBoxLanguages.SelectedIndexChanged += new System.EventHandler(this.comboBoxLanguages_SelectedIndexChanged);
            // 
            // buttonOk
            // 
            this.buttonOk.Location = new System.Drawing.Point(104, 49);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(75, 23);
            this.buttonOk.TabIndex = 2;
            this.buttonOk.Text = "Ok";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // InitSettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(189, 87);
            this.ControlBox = false;
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.comboBoxLanguages);
            this.MinimizeBox = false;
            this.Name = "InitSettingsForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Choose language";
            this.ResumeLayout(false);

        }

    }
}
