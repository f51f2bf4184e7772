using System.Drawing;
using System.Windows.Forms;

namespace ImplementationS
{
    partial class Form1
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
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

        #region Windows Forms Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            netframework = new Label();
            label2 = new Label();
            label3 = new Label();
            progressBar1 = new ProgressBar();
            tabPage2 = new TabPage();
            button1 = new Button();
            conf = new Button();
            autorun = new Button();
            butfastmenu = new Button();
            iikocard5pos = new Button();
            buttonAtol = new Button();
            tabPage1 = new TabPage();
            button_upd = new Button();
            butinstall = new Button();
            version = new ComboBox();
            checkcard = new CheckBox();
            label1 = new Label();
            dinstalloffice = new Button();
            atolplugin = new CheckBox();
            checkfastmenu = new CheckBox();
            dinstall = new Button();
            tabControl1 = new TabControl();
            tabPage2.SuspendLayout();
            tabPage1.SuspendLayout();
            tabControl1.SuspendLayout();
            SuspendLayout();
            // 
            // netframework
            // 
            netframework.AutoSize = true;
            netframework.ForeColor = Color.Green;
            netframework.Location = new Point(5, 385);
            netframework.Name = "netframework";
            netframework.Size = new Size(81, 15);
            netframework.TabIndex = 1;
            netframework.Text = "netframework";
            netframework.Click += netframework_Click_1;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(8, 283);
            label2.Name = "label2";
            label2.Size = new Size(140, 15);
            label2.TabIndex = 5;
            label2.Text = "Информация о загрузке";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new Point(8, 341);
            label3.Name = "label3";
            label3.Size = new Size(116, 15);
            label3.TabIndex = 9;
            label3.Text = "Загружаемый файл";
            // 
            // progressBar1
            // 
            progressBar1.Location = new Point(5, 359);
            progressBar1.Name = "progressBar1";
            progressBar1.Size = new Size(314, 23);
            progressBar1.TabIndex = 11;
            // 
            // tabPage2
            // 
            tabPage2.Controls.Add(button1);
            tabPage2.Controls.Add(conf);
            tabPage2.Controls.Add(autorun);
            tabPage2.Controls.Add(butfastmenu);
            tabPage2.Controls.Add(iikocard5pos);
            tabPage2.Controls.Add(buttonAtol);
            tabPage2.Location = new Point(4, 24);
            tabPage2.Name = "tabPage2";
            tabPage2.Padding = new Padding(3);
            tabPage2.Size = new Size(318, 249);
            tabPage2.TabIndex = 1;
            tabPage2.Text = "Ручные функции";
            tabPage2.UseVisualStyleBackColor = true;
            // 
            // button1
            // 
            button1.Location = new Point(4, 101);
            button1.Name = "button1";
            button1.Size = new Size(304, 23);
            button1.TabIndex = 18;
            button1.Text = "Net.Framework 4.8";
            button1.UseVisualStyleBackColor = true;
            button1.Click += net48_Click;
            // 
            // conf
            // 
            conf.Location = new Point(4, 214);
            conf.Name = "conf";
            conf.Size = new Size(308, 23);
            conf.TabIndex = 17;
            conf.Text = "Поправить config.xml";
            conf.UseVisualStyleBackColor = true;
            conf.Click += conf_Click;
            // 
            // autorun
            // 
            autorun.Location = new Point(4, 185);
            autorun.Name = "autorun";
            autorun.Size = new Size(308, 23);
            autorun.TabIndex = 16;
            autorun.Text = "Добавить фронт в автозагрузку";
            autorun.UseVisualStyleBackColor = true;
            autorun.Click += autorun_Click;
            // 
            // butfastmenu
            // 
            butfastmenu.Location = new Point(4, 156);
            butfastmenu.Name = "butfastmenu";
            butfastmenu.Size = new Size(308, 23);
            butfastmenu.TabIndex = 15;
            butfastmenu.Text = "Сократить быстрое меню до 1 пункта";
            butfastmenu.UseVisualStyleBackColor = true;
            butfastmenu.Click += butfastmenu_Click;
            // 
            // iikocard5pos
            // 
            iikocard5pos.Location = new Point(4, 41);
            iikocard5pos.Name = "iikocard5pos";
            iikocard5pos.Size = new Size(308, 23);
            iikocard5pos.TabIndex = 14;
            iikocard5pos.Text = "Установить iikoCard5POS";
            iikocard5pos.UseVisualStyleBackColor = true;
            iikocard5pos.Click += iikocard5pos_Click;
            // 
            // buttonAtol
            // 
            buttonAtol.Location = new Point(3, 12);
            buttonAtol.Name = "buttonAtol";
            buttonAtol.Size = new Size(309, 23);
            buttonAtol.TabIndex = 8;
            buttonAtol.Text = "Плагин АТОЛ";
            buttonAtol.UseVisualStyleBackColor = true;
            buttonAtol.Click += buttonAtol_Click_1;
            // 
            // tabPage1
            // 
            tabPage1.Controls.Add(button_upd);
            tabPage1.Controls.Add(butinstall);
            tabPage1.Controls.Add(version);
            tabPage1.Controls.Add(checkcard);
            tabPage1.Controls.Add(label1);
            tabPage1.Controls.Add(dinstalloffice);
            tabPage1.Controls.Add(atolplugin);
            tabPage1.Controls.Add(checkfastmenu);
            tabPage1.Controls.Add(dinstall);
            tabPage1.Location = new Point(4, 24);
            tabPage1.Name = "tabPage1";
            tabPage1.Padding = new Padding(3);
            tabPage1.Size = new Size(318, 249);
            tabPage1.TabIndex = 0;
            tabPage1.Text = "Автоматика";
            tabPage1.UseVisualStyleBackColor = true;
            // 
            // button_upd
            // 
            button_upd.Location = new Point(233, 54);
            button_upd.Name = "button_upd";
            button_upd.Size = new Size(75, 23);
            button_upd.TabIndex = 20;
            button_upd.Text = "Обновить";
            button_upd.UseVisualStyleBackColor = true;
            button_upd.Click += button_upd_Click;
            // 
            // butinstall
            // 
            butinstall.Location = new Point(14, 215);
            butinstall.Name = "butinstall";
            butinstall.Size = new Size(291, 23);
            butinstall.TabIndex = 19;
            butinstall.Text = "Установить Front+Office+Plugins";
            butinstall.UseVisualStyleBackColor = true;
            butinstall.Click += butinstall_Click;
            // 
            // version
            // 
            version.DropDownStyle = ComboBoxStyle.DropDownList;
            version.FormattingEnabled = true;
            version.Items.AddRange(new object[] { "8.9.9006.0", "8.9.8014.0", "8.9.7015.0", "8.8.9008.0" });
            version.Location = new Point(69, 25);
            version.Name = "version";
            version.Size = new Size(239, 23);
            version.TabIndex = 2;
            version.SelectedIndexChanged += version_SelectedIndexChanged_1;
            // 
            // checkcard
            // 
            checkcard.AutoSize = true;
            checkcard.Location = new Point(14, 141);
            checkcard.Name = "checkcard";
            checkcard.Size = new Size(231, 19);
            checkcard.TabIndex = 17;
            checkcard.Text = "Установить актуальный iikoCard5POS";
            checkcard.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(14, 28);
            label1.Name = "label1";
            label1.Size = new Size(46, 15);
            label1.TabIndex = 4;
            label1.Text = "Версия";
            // 
            // dinstalloffice
            // 
            dinstalloffice.Location = new Point(160, 166);
            dinstalloffice.Name = "dinstalloffice";
            dinstalloffice.Size = new Size(145, 43);
            dinstalloffice.TabIndex = 7;
            dinstalloffice.Text = "Скачать и установить iikoOffice";
            dinstalloffice.UseVisualStyleBackColor = true;
            dinstalloffice.Click += dinstalloffice_Click;
            // 
            // atolplugin
            // 
            atolplugin.AutoSize = true;
            atolplugin.Location = new Point(14, 91);
            atolplugin.Name = "atolplugin";
            atolplugin.Size = new Size(164, 19);
            atolplugin.TabIndex = 16;
            atolplugin.Text = "Установить плагин АТОЛ";
            atolplugin.UseVisualStyleBackColor = true;
            // 
            // checkfastmenu
            // 
            checkfastmenu.AutoSize = true;
            checkfastmenu.Location = new Point(14, 116);
            checkfastmenu.Name = "checkfastmenu";
            checkfastmenu.Size = new Size(233, 19);
            checkfastmenu.TabIndex = 10;
            checkfastmenu.Text = "Сократить быстрое меню до 1 пункта";
            checkfastmenu.UseVisualStyleBackColor = true;
            // 
            // dinstall
            // 
            dinstall.Location = new Point(14, 166);
            dinstall.Name = "dinstall";
            dinstall.Size = new Size(145, 43);
            dinstall.TabIndex = 6;
            dinstall.Text = "Скачать и установить iikoFront";
            dinstall.UseVisualStyleBackColor = true;
            dinstall.Click += dinstall_Click;
            // 
            // tabControl1
            // 
            tabControl1.Controls.Add(tabPage1);
            tabControl1.Controls.Add(tabPage2);
            tabControl1.Location = new Point(1, 3);
            tabControl1.Name = "tabControl1";
            tabControl1.SelectedIndex = 0;
            tabControl1.Size = new Size(326, 277);
            tabControl1.TabIndex = 19;
            // 
            // Form1
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(325, 410);
            Controls.Add(tabControl1);
            Controls.Add(progressBar1);
            Controls.Add(label3);
            Controls.Add(netframework);
            Controls.Add(label2);
            Name = "Form1";
            Text = "Установка iiko и ......";
            Load += Form1_Load;
            tabPage2.ResumeLayout(false);
            tabPage1.ResumeLayout(false);
            tabPage1.PerformLayout();
            tabControl1.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private Label netframework;
        private Label label2;
        private Label label3;
        private ProgressBar progressBar1;
        private TabPage tabPage2;
        private Button conf;
        private Button autorun;
        private Button butfastmenu;
        private Button iikocard5pos;
        private Button buttonAtol;
        private TabPage tabPage1;
        private ComboBox version;
        private CheckBox checkcard;
        private Label label1;
        private Button dinstalloffice;
        private CheckBox atolplugin;
        private CheckBox checkfastmenu;
        private Button dinstall;
        private TabControl tabControl1;
        private Button butinstall;
        private Button button1;
        private Button button_upd;
    }
}
