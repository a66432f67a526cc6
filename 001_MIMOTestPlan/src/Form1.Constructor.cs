/*
 * Fills the resource-string boxes from the default driver-resource fields, locks the controls that
 * need opened hardware, and then lays out the controls that depend on the channel count.
 */
using Ivi.Visa.Interop;


namespace MIMOTestPlan
{
    public partial class Form1 : System.Windows.Forms.Form
    {



        public Form1()
        {
            InitializeComponent();


            vsg1ResourceStringBox.Text = M9381resource[0];

            vsg2ResourceStringBox.Text = M9381resource[1];
            vsg3ResourceStringBox.Text = M9381resource[2];
            vsg4ResourceStringBox.Text = M9381resource[3];


            referenceResourceStringBox.Text = M9300resource;
            chassisResourceStringBox.Text = M9018resource;
            chassisVSAResourceStringBox.Text = M9018vsaResource;


            closeButton.Enabled = false;
            loadWaveformButton.Enabled = false;
            groupBox1.Enabled = false;
            trackAmplitudeChangesCheckBox.Checked = true;


            // numChannels starts at 2, the same as the channel-count control's initial value, so
            // the waveform labels and enabled boxes agree with it from the start.
            setupForNumChannels();
        }


    }
}
