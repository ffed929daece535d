/*
 * Converts height and weight between imperial and metric units, and turns age, height, weight,
 * activity level and a weight-loss goal into daily calorie figures shown in a ResultWindow dialog.
 * Typed-text handlers reject anything but digits, and lost-focus handlers copy each entry into its
 * paired unit box. Parse failures are swallowed, so a blank source box either writes 0 or leaves
 * the paired box unchanged. The calculate handler takes height and weight only from the cm and kg
 * boxes, so imperial entries count only once their boxes have lost focus. It fills the shared BMR
 * and Total_Needed fields before filling and opening the dialog.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Navigation;
using System.Diagnostics;
using System.Text.RegularExpressions;

namespace Weight_Loss_Calculator
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : System.Windows.Window
    {
        /// <summary>
        /// Copy of the pound box text, taken each time the calculate button passes its checks.
        /// </summary>
        string Global_Pound;
        /// <summary>
        /// Last BMR computed for each gender; each Calculate_ method overwrites its field and also
        /// returns the value.
        /// </summary>
        double Man_BMR, Woman_BMR;
        /// <summary>
        /// Maintenance calories: the chosen gender's BMR times the activity factor picked by
        /// cbLevel.
        /// </summary>
        double Total_Needed;

        /// <summary>
        /// Returns the pound text saved by the last calculation, or null if no calculation has
        /// passed the checks yet.
        /// </summary>
        public string lblLosePound() { return Global_Pound; }

        //Validate text
        private static bool IsTextAllowed(string text)
        {
            // The pattern matches any single non-digit character, so text passes only when every
            // character is 0-9; an empty string also passes.
            Regex regex = new Regex("[^0-9]"); //regex that matches disallowed text
            return !regex.IsMatch(text);
        }

        //Calculate BMR
        private double Calculate_Man_BMR()
        {
            // Reads kg, cm and age from the boxes and throws if any of them is not a number. For
            // 80 kg, 180 cm and age 30: 88.362 + 1071.76 + 863.82 - 170.31 = 1853.632.
            Man_BMR = 88.362 + (13.397 * (double.Parse(tbKG.Text))) + (4.799 * (double.Parse(tbCM.Text))) - (5.677 * (double.Parse(tbAge.Text)));
            return Man_BMR;
        }
        private double Calculate_Woman_BMR()
        {
            // Same shape with different coefficients; 60 kg, 165 cm and age 30 give 447.593 +
            // 554.82 + 511.17 - 129.9 = 1383.683.
            Woman_BMR = 447.593 + (9.247 * (double.Parse(tbKG.Text))) + (3.098 * (double.Parse(tbCM.Text))) - (4.330 * (double.Parse(tbAge.Text)));
            return Woman_BMR;
        }

        //Convert measurement unit
        private double Convert_lb_To_kg()
        {
            // Each converter below returns 0 instead of throwing when its source box is empty or
            // not a number.
            double KG = 0;
            try
            {
                KG = double.Parse(tbPound.Text) * 0.454;
            }
            catch (Exception) { }
            return KG;
        }
        private double Convert_kg_To_lb()
        {
            double Pound = 0;
            try
            {
                Pound = (double.Parse(tbKG.Text)) * 2.205;
            }
            catch (Exception) { }
            return Pound;
        }

        private double Convert_ft_To_cm()
        {
            double CM = 0;
            try
            {
                CM = (double.Parse(tbFoot.Text)) * 30.48;
            }
            catch (Exception) { }
            return CM;
        }
        private double Convert_cm_To_foot()
        {
            double Foot = 0;
            try
            {
                // Feet are taken as cm divided by 30.48. For example, 180 cm gives 5.905, which the
                // caller truncates to 5.
                Foot = (double.Parse(tbCM.Text)) / 30.48;
            }
            catch (Exception) { }
            return Foot;
        }
        private double Convert_in_To_cm()
        {
            double CM = 0;
            try
            {
                CM = (double.Parse(tbInch.Text)) * 2.54;
            }
            catch (Exception) { }
            return CM;
        }
        private double Convert_cm_To_in()
        {
            double Inch = 0;
            try
            {
                // Removes the whole feet from cm / 30.48 and turns the remaining fraction of a
                // foot into inches. For 180 cm: 5.9055 - 5 = 0.9055, and 0.9055 * 12 = 10.87.
                Inch = ((double.Parse(tbCM.Text)) / 30.48 - (int)(int.Parse(tbCM.Text) / 30.48)) * 12;
            }
            catch (Exception) { }
            return Inch;
        }
        private double Convert_ft_To_in()
        {
            double Inch = 0;
            try
            {
                Inch = (double.Parse(tbFoot.Text)) * 12;
            }
            catch (Exception) { }
            return Inch;
        }



        public MainWindow()
        {
            InitializeComponent();
        }

        //Assign value to text box
        private void tbFoot_LostFocus(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                // Feet and inches are both converted to cm, summed and truncated, with a blank box
                // adding 0. For 5 ft 10 in: 152.4 + 25.4 = 177.8, shown as 177.
                tbCM.Text = ((int)(Convert_ft_To_cm() + Convert_in_To_cm())).ToString();
            }
            catch (Exception) { }
        }
        private void tbInch_LostFocus(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                // Same sum as the foot handler, so leaving either box refreshes the cm value.
                tbCM.Text = ((int)(Convert_ft_To_cm() + Convert_in_To_cm())).ToString();
            }
            catch (Exception) { }
        }
        private void tbCM_LostFocus(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                // Feet are truncated but inches are rounded up, so 180 cm shows as 5 ft 11 in.
                tbFoot.Text = ((int)(Convert_cm_To_foot())).ToString();
                tbInch.Text = (Math.Ceiling(Convert_cm_To_in())).ToString();
            }
            catch (Exception) { }
        }
        private void tbPound_LostFocus(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                // The cast truncates, so 150 lb gives 68.1 and shows as 68.
                tbKG.Text = ((int)(Convert_lb_To_kg())).ToString();
            }
            catch (Exception) { }
        }
        private void tbKG_LostFocus(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                // 68 kg gives 149.94 and shows as 149, so converting back and forth can drift by
                // one unit.
                tbPound.Text = ((int)(Convert_kg_To_lb())).ToString();
            }
            catch (Exception) { }
        }

        private void tbLosePound_LostFocus(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                // The goal boxes use the same factors and truncation as the body-weight boxes, but
                // a blank source leaves the other box unchanged.
                tbLoseKG.Text = ((int)(double.Parse(tbLosePound.Text) * 0.454)).ToString();
            }
            catch (Exception) { }
        }
        private void tbLoseKG_LostFocus(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                tbLosePound.Text = ((int)(double.Parse(tbLoseKG.Text) * 2.205)).ToString();
            }
            catch (Exception) { }
        }

        //Validate
        private void tbAge_PreviewTextInput(object sender, System.Windows.Input.TextCompositionEventArgs e)
        {
            // Marking the event handled drops typed text that contains any non-digit, which also
            // keeps decimal points and minus signs out of the boxes using these handlers.
            e.Handled = !IsTextAllowed(e.Text);
        }
        private void tbFoot_PreviewTextInput(object sender, System.Windows.Input.TextCompositionEventArgs e)
        {
            e.Handled = !IsTextAllowed(e.Text);
        }
        private void tbInch_PreviewTextInput(object sender, System.Windows.Input.TextCompositionEventArgs e)
        {
            e.Handled = !IsTextAllowed(e.Text);
        }
        private void tbCM_PreviewTextInput(object sender, System.Windows.Input.TextCompositionEventArgs e)
        {
            e.Handled = !IsTextAllowed(e.Text);
        }
        private void tbPound_PreviewTextInput(object sender, System.Windows.Input.TextCompositionEventArgs e)
        {
            e.Handled = !IsTextAllowed(e.Text);
        }
        private void tbKG_PreviewTextInput(object sender, System.Windows.Input.TextCompositionEventArgs e)
        {
            e.Handled = !IsTextAllowed(e.Text);
        }
        private void tbLosePound_PreviewTextInput(object sender, System.Windows.Input.TextCompositionEventArgs e)
        {
            e.Handled = !IsTextAllowed(e.Text);
        }
        private void tbLoseKG_PreviewTextInput(object sender, System.Windows.Input.TextCompositionEventArgs e)
        {
            e.Handled = !IsTextAllowed(e.Text);
        }
        private void tbDays_PreviewTextInput(object sender, System.Windows.Input.TextCompositionEventArgs e)
        {
            e.Handled = !IsTextAllowed(e.Text);
        }

        private void btnCalculate_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // The metric, kg and pound-to-lose boxes are checked, and 0 days counts as not entered
            // because the daily cut divides by it.
            if ((tbAge.Text == "") || (tbCM.Text == "") || (tbKG.Text == "") || (tbLoseKG.Text == "") || (tbLosePound.Text == "") || (tbDays.Text == "") || (int.Parse(tbDays.Text) == 0))
            {
                System.Windows.MessageBox.Show("All fields must be entered!", "Error", MessageBoxButton.OK, MessageBoxImage.Error);
            }
            else //Move to ResultWindow
            {
                // Saved before the gender check, so it is updated even when neither gender branch
                // runs.
                Global_Pound = tbPound.Text;

                // Only indexes 0 and 1 produce a result; any other selection shows nothing.
                if (cbGender.SelectedIndex == 0) //Man
                {
                    // Activity factors rise from 1.2 to 1.9 with the cbLevel index; an index
                    // outside 0-4 leaves Total_Needed at its previous value, which is 0 before the
                    // first calculation.
                    switch (cbLevel.SelectedIndex)
                    {
                        case 0:
                            // For the 80 kg example: 1853.632 * 1.2 = 2224.36.
                            Total_Needed = 1.2 * Calculate_Man_BMR();
                            break;
                        case 1:
                            Total_Needed = 1.375 * Calculate_Man_BMR();
                            break;
                        case 2:
                            Total_Needed = 1.550 * Calculate_Man_BMR();
                            break;
                        case 3:
                            Total_Needed = 1.725 * Calculate_Man_BMR();
                            break;
                        case 4:
                            Total_Needed = 1.900 * Calculate_Man_BMR();
                            break;
                    }

                    ResultWindow RW = new ResultWindow();
                    RW.lblPound.Text = tbLosePound.Text;
                    RW.lblKG.Text = tbLoseKG.Text;
                    RW.lblDays.Text = tbDays.Text;

                    // Recomputes the BMR from the same boxes, so it matches the value used for
                    // Total_Needed.
                    RW.lblBMR.Text = ((int)Calculate_Man_BMR()).ToString();
                    RW.lblBMRNeed.Text = ((int)Total_Needed).ToString();
                    // Uses 3500 calories per lb and integer division. For example, 10 lb over 30
                    // days gives 35000 / 30 = 1166. Large inputs can overflow int.
                    RW.lblReduceBy.Text = ((int.Parse(tbLosePound.Text) * 3500) / (int.Parse(tbDays.Text))).ToString();
                    // Subtracts the integer daily cut from the unrounded Total_Needed, then
                    // truncates: 2224.36 - 1166 = 1058.36, shown as 1058.
                    RW.lblConsume.Text = (((int)(Total_Needed - (int.Parse(tbLosePound.Text) * 3500) / (int.Parse(tbDays.Text))))).ToString();

                    // ShowDialog blocks until the result window is closed.
                    RW.ShowDialog();
                }

                // Mirrors the man branch but uses the woman BMR formula.
                if (cbGender.SelectedIndex == 1) //Woman
                {
                    switch (cbLevel.SelectedIndex)
                    {
                        case 0:
                            Total_Needed = 1.2 * Calculate_Woman_BMR();
                            break;
                        case 1:
                            Total_Needed = 1.375 * Calculate_Woman_BMR();
                            break;
                        case 2:
                            Total_Needed = 1.550 * Calculate_Woman_BMR();
                            break;
                        case 3:
                            Total_Needed = 1.725 * Calculate_Woman_BMR();
                            break;
                        case 4:
                            Total_Needed = 1.900 * Calculate_Woman_BMR();
                            break;
                    }

                    ResultWindow RW = new ResultWindow();
                    RW.lblPound.Text = tbLosePound.Text;
                    RW.lblKG.Text = tbLoseKG.Text;
                    RW.lblDays.Text = tbDays.Text;

                    RW.lblBMR.Text = ((int)Calculate_Woman_BMR()).ToString();
                    RW.lblBMRNeed.Text = ((int)Total_Needed).ToString();
                    RW.lblReduceBy.Text = ((int.Parse(tbLosePound.Text) * 3500) / (int.Parse(tbDays.Text))).ToString();
                    RW.lblConsume.Text = (((int)(Total_Needed - (int.Parse(tbLosePound.Text) * 3500) / (int.Parse(tbDays.Text))))).ToString();

                    RW.ShowDialog();
                }
            }
        }

        // Open hyperlink
        private void Hyperlink_RequestNavigate(object sender, System.Windows.Navigation.RequestNavigateEventArgs e)
        {
            // Passes the link's absolute URI to Process.Start so it opens outside this window;
            // marking the event handled stops WPF from processing the navigation further.
            System.Diagnostics.Process.Start(new ProcessStartInfo(e.Uri.AbsoluteUri));
            e.Handled = true;
        }

    }
}
