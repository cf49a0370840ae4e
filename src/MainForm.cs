/*
 * Builds the single window from an IPowerManager and the stored settings. Choosing a plan in the
 * list calls SetActive at once. The F11/F12 modes and paths reach the registry only when Save is
 * clicked, and all four are written together.
 */
using System.Windows.Forms;

namespace PHotKeySwitch
{
    /// <summary>
    /// The one window: the power plans, the battery, Power Options and the F11/F12 settings.
    /// </summary>
    public class MainForm : Form
    {
        public MainForm(IPowerManager power)
        {
            Text = "PHotKeySwitch";
            // Items hold the PowerPlan objects and DisplayMember shows their Name, so the handler
            // can cast SelectedItem straight back.
            ComboBox plans = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "Name" };
            foreach (PowerPlan plan in power.GetPlans())
            {
                plans.Items.Add(plan);
                if (plan.IsActive)
                    plans.SelectedItem = plan;
            }
            // The handler is attached after the loop, so preselecting the active plan does not
            // itself call SetActive.
            plans.SelectedIndexChanged += (sender, e) => power.SetActive((PowerPlan)plans.SelectedItem);
            // The charge is read once here and never refreshed; a charge of 42 while charging
            // shows "Battery: 42%, charging".
            Label battery = new Label { AutoSize = true, Text = "Battery: " + power.GetChargeValue() + (power.IsCharging() ? "%, charging" : "%, not charging") };
            Button options = new Button { Text = "Power Options", AutoSize = true };
            options.Click += (sender, e) => power.OpenControlPanel();
            // The box is checked only when the stored value is exactly "1".
            CheckBox f11Mode = new CheckBox { Text = "F11 runs a program", AutoSize = true, Checked = RegistryAccess.getMSKey("F11Mode") == "1" };
            TextBox u1Path = new TextBox { Width = 250, Text = RegistryAccess.getMSKey("U1Path") };
            CheckBox f12Mode = new CheckBox { Text = "F12 runs a program", AutoSize = true, Checked = RegistryAccess.getMSKey("F12Mode") == "1" };
            TextBox u2Path = new TextBox { Width = 250, Text = RegistryAccess.getMSKey("U2Path") };
            Button save = new Button { Text = "Save" };
            save.Click += (sender, e) => RegistryAccess.saveAllKeys(f11Mode.Checked ? 1 : 0, f12Mode.Checked ? 1 : 0, u1Path.Text, u2Path.Text);
            Controls.Add(new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, Controls = { plans, battery, options, f11Mode, u1Path, f12Mode, u2Path, save } });
        }
    }
}
