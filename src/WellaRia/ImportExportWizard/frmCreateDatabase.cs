/*
 * A dialog that asks for a name and runs CREATE DATABASE on the server given by the connection
 * string passed to its constructor. It opens a SqlConnection only when the button is clicked and
 * the user confirms. On success it stores the name in databaseName and closes itself; otherwise it
 * shows the error and stays open, so a caller reading databaseName afterwards gets null if nothing
 * was created.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace WellaRia.ImportExportWizard
{
    public class frmCreateDatabase : Form
    {
        private string connString = string.Empty;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox txtDatabaseName;
        private System.Windows.Forms.Label lblDatabaseName;
        private System.Windows.Forms.Button btnCreateDatabase;

        internal string databaseName { get; private set; }
        public frmCreateDatabase(string connString)
        {
            InitializeComponent();
            this.connString = connString;

        }

        private void btnCreateDatabase_Click(object sender, EventArgs e)
        {
            if (txtDatabaseName.Text.Trim().Length == 0)
            {
                MessageBox.Show("Database name can not be empty.", "Message from Import Export Utility", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            if (DialogResult.Yes == MessageBox.Show(string.Format("Are you sure you want to create database with name {0}", txtDatabaseName.Text.Trim()), "Message from Import Export Utility", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk))
            {
                using (SqlConnection sqlCon = new SqlConnection(connString))
                {
                    try
                    {
                        sqlCon.Open();

                        // The name is wrapped in brackets with each "]" doubled, so a]b becomes
                        // [a]]b] and is read as one identifier.
                        SqlCommand cmd = new SqlCommand(string.Format("create database [{0}]", txtDatabaseName.Text.Trim().Replace("]", "]]")), sqlCon);
                        cmd.ExecuteNonQuery();
                        // Set only after the command succeeds, so it stays null when the user
                        // declines or the command fails.
                        databaseName = txtDatabaseName.Text.Trim();
                        this.Close();
                    }
                    catch (Exception ex)
                    {
                        // The form stays open after an error so another name can be tried.
                        MessageBox.Show(ex.Message);
                    }
                    finally
                    {
                        try
                        {
                            sqlCon.Close();
                        }
                        catch { }
                    }
                }
            }
        }
        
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCreateDatabase));
            this.txtDatabaseName = new System.Windows.Forms.TextBox();
            this.lblDatabaseName = new System.Windows.Forms.Label();
            this.btnCreateDatabase = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // txtDatabaseName
            // 
            this.txtDatabaseName.Location = new System.Drawing.Point(65, 19);
            this.txtDatabaseName.Name = "txtDatabaseName";
            this.txtDatabaseName.Size = new System.Drawing.Size(356, 20);
            this.txtDatabaseName.TabIndex = 0;
            // 
            // lblDatabaseName
            // 
            this.lblDatabaseName.AutoSize = true;
            this.lblDatabaseName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblDatabaseName.Location = new System.Drawing.Point(3, 22);
            this.lblDatabaseName.Name = "lblDatabaseName";
            this.lblDatabaseName.Size = new System.Drawing.Size(53, 13);
            this.lblDatabaseName.TabIndex = 1;
            this.lblDatabaseName.Text = "Database";
            // 
            // btnCreateDatabase
            // 
            this.btnCreateDatabase.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCreateDatabase.Location = new System.Drawing.Point(322, 45);
            this.btnCreateDatabase.Name = "btnCreateDatabase";
            this.btnCreateDatabase.Size = new System.Drawing.Size(99, 23);
            this.btnCreateDatabase.TabIndex = 1;
            this.btnCreateDatabase.Text = "&Create Database";
            this.btnCreateDatabase.UseVisualStyleBackColor = true;
            this.btnCreateDatabase.Click += new System.EventHandler(this.btnCreateDatabase_Click);
            // 
            // frmCreateDatabase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(435, 74);
            this.Controls.Add(this.btnCreateDatabase);
            this.Controls.Add(this.lblDatabaseName);
            this.Controls.Add(this.txtDatabaseName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCreateDatabase";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Create New Database";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
