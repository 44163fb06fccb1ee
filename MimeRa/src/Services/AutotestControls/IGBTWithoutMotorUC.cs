/*
 * A WinForms control that lets the user choose among six buttons, T1Btn to T6Btn, and start or
 * stop a test through an IgbtWoMotorUCPresenter. The buttons work in pairs (T1/T4, T2/T5, T3/T6),
 * so selecting one clears its partner. The names of the selected buttons are kept in a list that
 * goes out with every start or stop action. CreateHMIPresenter must run before BuildLayout or any
 * click, because those paths call the typed presenter field. The enabled state of the buttons
 * comes first from a status request in BuildLayout, and later from status events the presenter
 * pushes in through SetTestButtonStatus.
 */
using GUILibraryInterfaces.BaseClassContainer;
using GUILibraryInterfaces.UIPresenter;
using HMIDeviceLibrary.SketchView;
using NeraSketchViewCommon;
using MimeRa.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using UIMessagesLibrary.UISpecificMessages;

namespace MimeRa.Services.AutotestControls
{
    public class IGBTWithoutMotorUC : SketchViewBase
    {
        /// <summary>
        /// True from a start click until the next stop click; it is sent to the presenter inverted,
        /// as IsStop.
        /// </summary>
        private bool HasTestsSrted = false;
        /// <summary>
        /// Names of the buttons whose Tag is "SELECTED". The list object itself, not a copy, is set
        /// as IgbtToTest on each action.
        /// </summary>
        private readonly List<string> _selectedIgbts = new List<string>();
        /// <summary>
        /// Null until CreateHMIPresenter runs; BuildLayout and btnTest_Click dereference it without
        /// a check.
        /// </summary>
        private IgbtWoMotorUCPresenter _igbtWoMotorUcPresenter;

        public IGBTWithoutMotorUC()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Stores one new presenter both in the base SketchViewPresenter and in the typed field;
        /// the as-cast cannot fail because the object was just created with that type.
        /// </summary>
        public override HMIPresenter CreateHMIPresenter(string id)
        {
            SketchViewPresenter = new IgbtWoMotorUCPresenter(id, this);
            _igbtWoMotorUcPresenter = SketchViewPresenter as IgbtWoMotorUCPresenter;
            return SketchViewPresenter;
        }

        /// <summary>
        /// Ignores id and returns the presenter made by CreateHMIPresenter, or null if none was
        /// made yet.
        /// </summary>
        public override HMIPresenter GetHMIPresenter(string id)
        {
            return SketchViewPresenter;
        }

        /// <summary>
        ///     <inheritdoc />
        /// </summary>
        /// <param name="context"></param>
        public override void BuildLayout(string context)
        {
            //Sending request to get the status of TEST result Buttons
            var statusRes = _igbtWoMotorUcPresenter.SendGetInfoRequest("GetTestStatus");

            // A null status, from an empty id, no response or a response of another type, leaves
            // the buttons untouched.
            if (statusRes != null)
            {
                // The status is unboxed as bool, so a non-bool value throws InvalidCastException;
                // one value sets all six buttons and the start button alike.
                T1Btn.Enabled = (bool)statusRes;
                T2Btn.Enabled = (bool)statusRes;
                T3Btn.Enabled = (bool)statusRes;
                T4Btn.Enabled = (bool)statusRes;
                T5Btn.Enabled = (bool)statusRes;
                T6Btn.Enabled = (bool)statusRes;

                btnSrtTest.Enabled = (bool)statusRes;
            }

            base.BuildLayout(context);
            // Runs after the base layout, so the whole control is disabled when modification is
            // not allowed, whatever the status gave the buttons.
            Enabled = AllowModification;

            // "STOP" marks the not-running state, so the next start-button click takes the start
            // branch of btnTest_Click.
            btnSrtTest.Tag = "STOP";
        }

        /// <summary>
        ///     <inheritdoc />
        /// </summary>
        /// <param name="allowModification"></param>
        public override void SetAllowModificationValue(bool allowModification)
        {
            // When called off the UI thread, it re-enters itself on that thread through a blocking
            // Invoke, so the caller waits until Enabled is updated.
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(delegate
                {
                    SetAllowModificationValue(allowModification);
                }));
            }
            else
            {
                base.SetAllowModificationValue(allowModification);
                Enabled = AllowModification;
            }
        }


        /// <summary>
        /// Toggles the clicked button's selection and clears its partner. Example: T1 is selected
        /// and T4 is clicked; T4 becomes "SELECTED", is added and turns green; T1 is then found in
        /// the list, removed, reset to the default colour and tagged "NOTSELECTED".
        /// </summary>
        private void btnIndividual_Click(object sender, EventArgs e)
        {
            Button btnInverse = null;

            var btnClicked = sender as Button;
            if (btnClicked != null)
            {
                // Only the exact tag "NOTSELECTED" flips to "SELECTED"; any other tag, null
                // included, becomes "NOTSELECTED".
                btnClicked.Tag = (string)btnClicked.Tag == "NOTSELECTED" ? "SELECTED" : "NOTSELECTED";
                // Pairing rests on the designer names, so renaming a button leaves btnInverse null
                // and stops its partner from being cleared.
                switch (btnClicked.Name)
                {
                    case "T1Btn":
                        btnInverse = T4Btn;
                        break;
                    case "T2Btn":
                        btnInverse = T5Btn;
                        break;
                    case "T3Btn":
                        btnInverse = T6Btn;
                        break;
                    case "T4Btn":
                        btnInverse = T1Btn;
                        break;
                    case "T5Btn":
                        btnInverse = T2Btn;
                        break;
                    case "T6Btn":
                        btnInverse = T3Btn;
                        break;
                }


                // Adding and removing Selected Igbts from the List
                if (!_selectedIgbts.Contains(btnClicked.Name) && (string)btnClicked.Tag == "SELECTED")
                {
                    _selectedIgbts.Add(btnClicked.Name);
                    btnClicked.BackColor = Color.FromArgb(79, 166, 0);
                }
                else if (_selectedIgbts.Contains(btnClicked.Name) && (string)btnClicked.Tag == "NOTSELECTED")
                {
                    _selectedIgbts.Remove(btnClicked.Name);
                    btnClicked.BackColor = DefaultBackColor;
                }


                // Clearing the partner also resets its tag, so its next click selects it again.
                if (btnInverse != null && _selectedIgbts.Contains(btnInverse.Name))
                {
                    _selectedIgbts.Remove(btnInverse.Name);
                    btnInverse.BackColor = DefaultBackColor;
                    btnInverse.Tag = "NOTSELECTED";
                }
            }
        }

        /// <summary>
        /// Flips the start button between "STOP" and "START" and sends the selection with IsStop
        /// set from the new state. On a first click, IsStop is false and every button is disabled
        /// except the start button, which stays usable to stop the test.
        /// </summary>
        private void btnTest_Click(object sender, EventArgs e)
        {
            var btnClicked = sender as Button;

            if (btnClicked != null)
            {
                if ((string)btnClicked.Tag == "STOP")
                {
                    // Start the test ,Enable the progress icon and set the flag to true
                    btnClicked.Tag = "START";
                    HasTestsSrted = true;

                    btnClicked.Text = "Stop Test";
                    pbProgressIcon.Visible = true;
                }
                else
                {
                    // Stop the async progress icon
                    btnClicked.Tag = "STOP";
                    HasTestsSrted = false;

                    // The button image is cleared only when stopping.
                    btnClicked.Image = null;
                    btnClicked.Text = "Test Now";
                    pbProgressIcon.Visible = false;
                }

                // Runs synchronously on the UI thread; the returned values are not used here.
                _igbtWoMotorUcPresenter.ExecuteAction(new IgbtWoMotorTestsInfo
                {
                    IgbtToTest = _selectedIgbts,
                    IsStop = !HasTestsSrted
                });

                // EnableButtons also sets btnSrtTest, so the next line must come after it to keep
                // the start button clickable.
                EnableButtons(!HasTestsSrted);
                btnSrtTest.Enabled = true;
            }
        }

        private void EnableButtons(bool enableVal)
        {
            T1Btn.Enabled = enableVal;
            T2Btn.Enabled = enableVal;
            T3Btn.Enabled = enableVal;
            T4Btn.Enabled = enableVal;
            T5Btn.Enabled = enableVal;
            T6Btn.Enabled = enableVal;

            btnSrtTest.Enabled = enableVal;
        }

        /// <summary>
        /// Reached from the presenter's event handling; BeginInvoke posts the update to the UI
        /// thread without waiting.
        /// </summary>
        public void SetTestButtonStatus(string infoId, object newValue)
        {
            if (InvokeRequired)
            {
                BeginInvoke((MethodInvoker)delegate { SetTestButtonStatus(infoId, newValue); });
            }
            else
            {
                // newValue must be a boxed bool, or the cast throws on the UI thread.
                var bValue = (bool)newValue;
                EnableButtons(bValue);
            }
        }



        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(IGBTWithoutMotorUC));
            this.lblL1 = new System.Windows.Forms.Label();
            this.lblL2 = new System.Windows.Forms.Label();
            this.lblL3 = new System.Windows.Forms.Label();
            this.lblV1 = new System.Windows.Forms.Label();
            this.lblV4 = new System.Windows.Forms.Label();
            this.lblV3 = new System.Windows.Forms.Label();
            this.lblV6 = new System.Windows.Forms.Label();
            this.lblV5 = new System.Windows.Forms.Label();
            this.lblV2 = new System.Windows.Forms.Label();
            this.T1Btn = new System.Windows.Forms.Button();
            this.T4Btn = new System.Windows.Forms.Button();
            this.T3Btn = new System.Windows.Forms.Button();
            this.T6Btn = new System.Windows.Forms.Button();
            this.T5Btn = new System.Windows.Forms.Button();
            this.T2Btn = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label5 = new System.Windows.Forms.Label();
            this.T3GrpBox = new System.Windows.Forms.GroupBox();
            this.T3NokRadioBtn = new System.Windows.Forms.RadioButton();
            this.T3OkRadioBtn = new System.Windows.Forms.RadioButton();
            this.T1GrpBox = new System.Windows.Forms.GroupBox();
            this.T1NokRadioBtn = new System.Windows.Forms.RadioButton();
            this.T1OkRadioBtn = new System.Windows.Forms.RadioButton();
            this.T5GrpBox = new System.Windows.Forms.GroupBox();
            this.T5NokRadioBtn = new System.Windows.Forms.RadioButton();
            this.T5OkRadioBtn = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.T4NokRadioBtn = new System.Windows.Forms.RadioButton();
            this.T4OkRadioBtn = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.T6NokRadioBtn = new System.Windows.Forms.RadioButton();
            this.T6OkRadioBtn = new System.Windows.Forms.RadioButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.T2NokRadioBtn = new System.Windows.Forms.RadioButton();
            this.T2OkRadioBtn = new System.Windows.Forms.RadioButton();
            this.pbProgressIcon = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.btnSrtTest = new System.Windows.Forms.Button();
            this.panel4 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.T3GrpBox.SuspendLayout();
            this.T1GrpBox.SuspendLayout();
            this.T5GrpBox.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbProgressIcon)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblL1
            // 
            resources.ApplyResources(this.lblL1, "lblL1");
            this.lblL1.ForeColor = System.Drawing.Color.DimGray;
            this.lblL1.Name = "lblL1";
            // 
            // lblL2
            // 
            resources.ApplyResources(this.lblL2, "lblL2");
            this.lblL2.ForeColor = System.Drawing.Color.DimGray;
            this.lblL2.Name = "lblL2";
            // 
            // lblL3
            // 
            resources.ApplyResources(this.lblL3, "lblL3");
            this.lblL3.ForeColor = System.Drawing.Color.DimGray;
            this.lblL3.Name = "lblL3";
            // 
            // lblV1
            // 
            resources.ApplyResources(this.lblV1, "lblV1");
            this.lblV1.ForeColor = System.Drawing.Color.DimGray;
            this.lblV1.Name = "lblV1";
            // 
            // lblV4
            // 
            resources.ApplyResources(this.lblV4, "lblV4");
            this.lblV4.ForeColor = System.Drawing.Color.DimGray;
            this.lblV4.Name = "lblV4";
            // 
            // lblV3
            // 
            resources.ApplyResources(this.lblV3, "lblV3");
            this.lblV3.ForeColor = System.Drawing.Color.DimGray;
            this.lblV3.Name = "lblV3";
            // 
            // lblV6
            // 
            resources.ApplyResources(this.lblV6, "lblV6");
            this.lblV6.ForeColor = System.Drawing.Color.DimGray;
            this.lblV6.Name = "lblV6";
            // 
            // lblV5
            // 
            resources.ApplyResources(this.lblV5, "lblV5");
            this.lblV5.ForeColor = System.Drawing.Color.DimGray;
            this.lblV5.Name = "lblV5";
            // 
            // lblV2
            // 
            resources.ApplyResources(this.lblV2, "lblV2");
            this.lblV2.ForeColor = System.Drawing.Color.DimGray;
            this.lblV2.Name = "lblV2";
            // 
            // T1Btn
            // 
            resources.ApplyResources(this.T1Btn, "T1Btn");
            this.T1Btn.Name = "T1Btn";
            this.T1Btn.Tag = "NOTSELECTED";
            this.T1Btn.UseVisualStyleBackColor = true;
            this.T1Btn.Click += new System.EventHandler(this.btnIndividual_Click);
            // 
            // T4Btn
            // 
            resources.ApplyResources(this.T4Btn, "T4Btn");
            this.T4Btn.Name = "T4Btn";
            this.T4Btn.Tag = "NOTSELECTED";
            this.T4Btn.UseVisualStyleBackColor = true;
            this.T4Btn.Click += new System.EventHandler(this.btnIndividual_Click);
            // 
            // T3Btn
            // 
            resources.ApplyResources(this.T3Btn, "T3Btn");
            this.T3Btn.Name = "T3Btn";
            this.T3Btn.Tag = "NOTSELECTED";
            this.T3Btn.UseVisualStyleBackColor = true;
            this.T3Btn.Click += new System.EventHandler(this.btnIndividual_Click);
            // 
            // T6Btn
            // 
            resources.ApplyResources(this.T6Btn, "T6Btn");
            this.T6Btn.Name = "T6Btn";
            this.T6Btn.Tag = "NOTSELECTED";
            this.T6Btn.UseVisualStyleBackColor = true;
            this.T6Btn.Click += new System.EventHandler(this.btnIndividual_Click);
            // 
            // T5Btn
            // 
            resources.ApplyResources(this.T5Btn, "T5Btn");
            this.T5Btn.Name = "T5Btn";
            this.T5Btn.Tag = "NOTSELECTED";
            this.T5Btn.UseVisualStyleBackColor = true;
            this.T5Btn.Click += new System.EventHandler(this.btnIndividual_Click);
            // 
            // T2Btn
            // 
            resources.ApplyResources(this.T2Btn, "T2Btn");
            this.T2Btn.Name = "T2Btn";
            this.T2Btn.Tag = "NOTSELECTED";
            this.T2Btn.UseVisualStyleBackColor = true;
            this.T2Btn.Click += new System.EventHandler(this.btnIndividual_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::MimeRa.Properties.Resources.IGBT;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // label5
            // 
            this.label5.ForeColor = System.Drawing.Color.DimGray;
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // T3GrpBox
            // 
            this.T3GrpBox.Controls.Add(this.T3NokRadioBtn);
            this.T3GrpBox.Controls.Add(this.T3OkRadioBtn);
            resources.ApplyResources(this.T3GrpBox, "T3GrpBox");
            this.T3GrpBox.Name = "T3GrpBox";
            this.T3GrpBox.TabStop = false;
            // 
            // T3NokRadioBtn
            // 
            resources.ApplyResources(this.T3NokRadioBtn, "T3NokRadioBtn");
            this.T3NokRadioBtn.Name = "T3NokRadioBtn";
            this.T3NokRadioBtn.UseVisualStyleBackColor = true;
            // 
            // T3OkRadioBtn
            // 
            resources.ApplyResources(this.T3OkRadioBtn, "T3OkRadioBtn");
            this.T3OkRadioBtn.Name = "T3OkRadioBtn";
            this.T3OkRadioBtn.TabStop = true;
            this.T3OkRadioBtn.UseVisualStyleBackColor = true;
            // 
            // T1GrpBox
            // 
            this.T1GrpBox.Controls.Add(this.T1NokRadioBtn);
            this.T1GrpBox.Controls.Add(this.T1OkRadioBtn);
            resources.ApplyResources(this.T1GrpBox, "T1GrpBox");
            this.T1GrpBox.Name = "T1GrpBox";
            this.T1GrpBox.TabStop = false;
            // 
            // T1NokRadioBtn
            // 
            resources.ApplyResources(this.T1NokRadioBtn, "T1NokRadioBtn");
            this.T1NokRadioBtn.Name = "T1NokRadioBtn";
            this.T1NokRadioBtn.UseVisualStyleBackColor = true;
            // 
            // T1OkRadioBtn
            // 
            resources.ApplyResources(this.T1OkRadioBtn, "T1OkRadioBtn");
            this.T1OkRadioBtn.Name = "T1OkRadioBtn";
            this.T1OkRadioBtn.UseVisualStyleBackColor = true;
            // 
            // T5GrpBox
            // 
            this.T5GrpBox.Controls.Add(this.T5NokRadioBtn);
            this.T5GrpBox.Controls.Add(this.T5OkRadioBtn);
            resources.ApplyResources(this.T5GrpBox, "T5GrpBox");
            this.T5GrpBox.Name = "T5GrpBox";
            this.T5GrpBox.TabStop = false;
            // 
            // T5NokRadioBtn
            // 
            resources.ApplyResources(this.T5NokRadioBtn, "T5NokRadioBtn");
            this.T5NokRadioBtn.Name = "T5NokRadioBtn";
            this.T5NokRadioBtn.UseVisualStyleBackColor = true;
            // 
            // T5OkRadioBtn
            // 
            resources.ApplyResources(this.T5OkRadioBtn, "T5OkRadioBtn");
            this.T5OkRadioBtn.Name = "T5OkRadioBtn";
            this.T5OkRadioBtn.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.T4NokRadioBtn);
            this.groupBox1.Controls.Add(this.T4OkRadioBtn);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // T4NokRadioBtn
            // 
            resources.ApplyResources(this.T4NokRadioBtn, "T4NokRadioBtn");
            this.T4NokRadioBtn.Name = "T4NokRadioBtn";
            this.T4NokRadioBtn.TabStop = true;
            this.T4NokRadioBtn.UseVisualStyleBackColor = true;
            // 
            // T4OkRadioBtn
            // 
            resources.ApplyResources(this.T4OkRadioBtn, "T4OkRadioBtn");
            this.T4OkRadioBtn.Name = "T4OkRadioBtn";
            this.T4OkRadioBtn.TabStop = true;
            this.T4OkRadioBtn.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.T6NokRadioBtn);
            this.groupBox2.Controls.Add(this.T6OkRadioBtn);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // T6NokRadioBtn
            // 
            resources.ApplyResources(this.T6NokRadioBtn, "T6NokRadioBtn");
            this.T6NokRadioBtn.Name = "T6NokRadioBtn";
            this.T6NokRadioBtn.TabStop = true;
            this.T6NokRadioBtn.UseVisualStyleBackColor = true;
            // 
            // T6OkRadioBtn
            // 
            resources.ApplyResources(this.T6OkRadioBtn, "T6OkRadioBtn");
            this.T6OkRadioBtn.Name = "T6OkRadioBtn";
            this.T6OkRadioBtn.TabStop = true;
            this.T6OkRadioBtn.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.T2NokRadioBtn);
            this.groupBox3.Controls.Add(this.T2OkRadioBtn);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // T2NokRadioBtn
            // 
            resources.ApplyResources(this.T2NokRadioBtn, "T2NokRadioBtn");
            this.T2NokRadioBtn.Name = "T2NokRadioBtn";
            this.T2NokRadioBtn.TabStop = true;
            this.T2NokRadioBtn.UseVisualStyleBackColor = true;
            // 
            // T2OkRadioBtn
            // 
            resources.ApplyResources(this.T2OkRadioBtn, "T2OkRadioBtn");
            this.T2OkRadioBtn.Name = "T2OkRadioBtn";
            this.T2OkRadioBtn.TabStop = true;
            this.T2OkRadioBtn.UseVisualStyleBackColor = true;
            // 
            // pbProgressIcon
            // 
            this.pbProgressIcon.Image = global::MimeRa.Properties.Resources.ProgressIconII;
            resources.ApplyResources(this.pbProgressIcon, "pbProgressIcon");
            this.pbProgressIcon.Name = "pbProgressIcon";
            this.pbProgressIcon.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.panel2);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // panel3
            // 
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.label6);
            this.panel3.Controls.Add(this.label7);
            this.panel3.Controls.Add(this.label8);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(221)))), ((int)(((byte)(0)))));
            resources.ApplyResources(this.label6, "label6");
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Name = "label6";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.ForeColor = System.Drawing.Color.DimGray;
            this.label7.Name = "label7";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.ForeColor = System.Drawing.Color.DimGray;
            this.label8.Name = "label8";
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.label9);
            this.panel2.Controls.Add(this.label10);
            this.panel2.Controls.Add(this.label11);
            this.panel2.Controls.Add(this.label12);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.ForeColor = System.Drawing.Color.DimGray;
            this.label9.Name = "label9";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.ForeColor = System.Drawing.Color.DimGray;
            this.label10.Name = "label10";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.ForeColor = System.Drawing.Color.DimGray;
            this.label11.Name = "label11";
            // 
            // label12
            // 
            this.label12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(221)))), ((int)(((byte)(0)))));
            resources.ApplyResources(this.label12, "label12");
            this.label12.ForeColor = System.Drawing.Color.Black;
            this.label12.Name = "label12";
            // 
            // btnSrtTest
            // 
            resources.ApplyResources(this.btnSrtTest, "btnSrtTest");
            this.btnSrtTest.Name = "btnSrtTest";
            this.btnSrtTest.UseVisualStyleBackColor = true;
            this.btnSrtTest.Click += new System.EventHandler(this.btnTest_Click);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.label5);
            this.panel4.Controls.Add(this.lblL1);
            this.panel4.Controls.Add(this.lblL2);
            this.panel4.Controls.Add(this.lblL3);
            this.panel4.Controls.Add(this.lblV1);
            this.panel4.Controls.Add(this.lblV4);
            this.panel4.Controls.Add(this.lblV3);
            this.panel4.Controls.Add(this.lblV6);
            this.panel4.Controls.Add(this.lblV5);
            this.panel4.Controls.Add(this.lblV2);
            this.panel4.Controls.Add(this.T1Btn);
            this.panel4.Controls.Add(this.T3Btn);
            this.panel4.Controls.Add(this.T4Btn);
            this.panel4.Controls.Add(this.T6Btn);
            this.panel4.Controls.Add(this.T5Btn);
            this.panel4.Controls.Add(this.T2Btn);
            this.panel4.Controls.Add(this.T1GrpBox);
            this.panel4.Controls.Add(this.T3GrpBox);
            this.panel4.Controls.Add(this.T5GrpBox);
            this.panel4.Controls.Add(this.groupBox3);
            this.panel4.Controls.Add(this.groupBox2);
            this.panel4.Controls.Add(this.groupBox1);
            this.panel4.Controls.Add(this.pbProgressIcon);
            this.panel4.Controls.Add(this.btnSrtTest);
            this.panel4.Controls.Add(this.pictureBox1);
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            // 
            // IGBTWithoutMotorUC
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel4);
            this.Name = "IGBTWithoutMotorUC";
            this.PSBackColor.AttributeName = "";
            this.PSBackColor.AttributeType = "";
            this.PSBackColor.Operation = GUILibraryInterfaces.Common.PropertyModel.OperationValue.None;
            this.PSVisible.AttributeName = "";
            this.PSVisible.AttributeType = "";
            this.PSVisible.Operation = GUILibraryInterfaces.Common.PropertyModel.OperationValue.None;
            this.PSWidgetIdentifer.AttributeName = "";
            this.PSWidgetIdentifer.AttributeType = "";
            this.PSWidgetIdentifer.Operation = GUILibraryInterfaces.Common.PropertyModel.OperationValue.None;
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.T3GrpBox.ResumeLayout(false);
            this.T3GrpBox.PerformLayout();
            this.T1GrpBox.ResumeLayout(false);
            this.T1GrpBox.PerformLayout();
            this.T5GrpBox.ResumeLayout(false);
            this.T5GrpBox.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbProgressIcon)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblL1;
        private System.Windows.Forms.Label lblL2;
        private System.Windows.Forms.Label lblL3;
        private System.Windows.Forms.Label lblV1;
        private System.Windows.Forms.Label lblV4;
        private System.Windows.Forms.Label lblV3;
        private System.Windows.Forms.Label lblV6;
        private System.Windows.Forms.Label lblV5;
        private System.Windows.Forms.Label lblV2;
        /// <summary>
        /// The Name of each T button is the key used in the pairing switch and in _selectedIgbts,
        /// and its Tag holds the selection state.
        /// </summary>
        private System.Windows.Forms.Button T1Btn;
        private System.Windows.Forms.Button T4Btn;
        private System.Windows.Forms.Button T3Btn;
        private System.Windows.Forms.Button T6Btn;
        private System.Windows.Forms.Button T5Btn;
        private System.Windows.Forms.Button T2Btn;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.GroupBox T3GrpBox;
        private System.Windows.Forms.RadioButton T3NokRadioBtn;
        private System.Windows.Forms.RadioButton T3OkRadioBtn;
        private System.Windows.Forms.GroupBox T1GrpBox;
        private System.Windows.Forms.RadioButton T1NokRadioBtn;
        private System.Windows.Forms.RadioButton T1OkRadioBtn;
        private System.Windows.Forms.GroupBox T5GrpBox;
        private System.Windows.Forms.RadioButton T5NokRadioBtn;
        private System.Windows.Forms.RadioButton T5OkRadioBtn;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton T4NokRadioBtn;
        private System.Windows.Forms.RadioButton T4OkRadioBtn;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton T6NokRadioBtn;
        private System.Windows.Forms.RadioButton T6OkRadioBtn;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.RadioButton T2NokRadioBtn;
        private System.Windows.Forms.RadioButton T2OkRadioBtn;
        /// <summary>
        /// Shown only while a test has been started from btnSrtTest.
        /// </summary>
        private System.Windows.Forms.PictureBox pbProgressIcon;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        /// <summary>
        /// Its Tag, "STOP" or "START", records whether a test is running.
        /// </summary>
        private System.Windows.Forms.Button btnSrtTest;
        private System.Windows.Forms.Panel panel4;
    }
}
