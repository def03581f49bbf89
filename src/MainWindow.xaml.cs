/*
 * Main window that holds an integer array of 1 to 10 elements and lets the user fill, clear,
 * display, search, average and sort it. LostFocus handlers validate the text boxes and keep the
 * shared fields consistent: the element count, the array, and the value bounds. Button handlers
 * call private helpers that walk the first pocetPrvku elements of pole. Each helper writes its
 * result to TxtVysledek or binds the array to LstVektor.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace JednorozmernePoleWPF
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Upper limit for the element count, and also the value an out-of-range count is reset to.
        /// </summary>
        private const int Max = 10;
        /// <summary>
        /// Every code path that reallocates pole also sets this field, so it always equals
        /// pole.Length and the loops may use it as the array length.
        /// </summary>
        private int pocetPrvku;
        private int[] pole;
        /// <summary>
        /// The two bound handlers keep minHodnota less than or equal to maxHodnota; equal values
        /// are accepted.
        /// </summary>
        private int minHodnota = 1;
        private int maxHodnota = 100;
        public MainWindow()
        {
            InitializeComponent();
            pocetPrvku = Max;   // počet nastaven na pevnou hodnotu
            pole = new int[pocetPrvku];
            TxtPocetPrvku.Text = pocetPrvku.ToString();
            TxtMinHodnota.Text = minHodnota.ToString();
            TxtMaxHodnota.Text = maxHodnota.ToString();
        }
        /// <summary>
        /// Text that is not a number leaves the count and the array unchanged. A number outside
        /// 1..Max is replaced with Max, so entering 0 gives 10. Because the count is always at
        /// least 1, the min and max searches can safely start from pole[0].
        /// </summary>
        private void TxtPocetPrvku_LostFocus(object sender, RoutedEventArgs e)
        {
            int pom;
            if (!int.TryParse(TxtPocetPrvku.Text, out pom))
                MessageBox.Show("Zadal jste špatně počet prvků vektoru!");
            else
            {
                if (pom > Max || pom < 1)
                {
                    MessageBox.Show($"Chyba velikosti vektoru, nastavení na max. rozměr: {Max}");
                    pom = Max;
                    TxtPocetPrvku.Text = pom.ToString();
                }
                // Přenastavení počtu do proměnné a realokace pole, pokud je to nutné
                if (pom != pocetPrvku)
                {
                    pocetPrvku = pom;
                    pole = new int[pocetPrvku];
                }
            }
        }
        private void TxtMinHodnota_LostFocus(object sender, RoutedEventArgs e)
        {
            int pom;
            // Rejected input restores the previous bound in the box; for example, a minimum of 150
            // against a maximum of 100 is refused.
            if (!int.TryParse(TxtMinHodnota.Text, out pom) || pom > maxHodnota)
            {
                MessageBox.Show($"Chybná minimální hodnota, musí být celé číslo nejvýše {maxHodnota}");
                TxtMinHodnota.Text = minHodnota.ToString();
            }
            else
                minHodnota = pom;
        }
        private void TxtMaxHodnota_LostFocus(object sender, RoutedEventArgs e)
        {
            int pom;
            if (!int.TryParse(TxtMaxHodnota.Text, out pom) || pom < minHodnota)
            {
                MessageBox.Show($"Chybná maximální hodnota, musí být celé číslo nejméně {minHodnota}");
                TxtMaxHodnota.Text = maxHodnota.ToString();
            }
            else
                maxHodnota = pom;
        }
        /// <summary>
        /// Only validates the text and corrects an invalid index to the last valid one;
        /// BtnJednotlive_Click parses and checks the index again before storing anything.
        /// </summary>
        private void TxtPrvekIndex_LostFocus(object sender, RoutedEventArgs e)
        {
            int index;
            if (!int.TryParse(TxtPrvekIndex.Text, out index) || index > pocetPrvku - 1 || index < 0)
            {
                MessageBox.Show($"Chybný index prvku! Index je nastaven horní mez: {pocetPrvku - 1}");
                TxtPrvekIndex.Text = $"{pocetPrvku - 1}";
            }
        }
        /// <summary>
        /// An invalid value is cleared from the box rather than being corrected.
        /// </summary>
        private void TxtHodnota_LostFocus(object sender, RoutedEventArgs e)
        {
            int prvek;
            if (!int.TryParse(TxtHodnota.Text, out prvek) || prvek > maxHodnota || prvek < minHodnota)
            {
                MessageBox.Show($"Chybná hodnota prvku, musí být v intervalu {minHodnota} : {maxHodnota}");
                TxtHodnota.Clear();
            }
        }
        private void NahodnePole()
        {
            Random rnd = new Random();
            for (int i = 0; i < pocetPrvku; i++)
            {
                // The upper bound of Random.Next is exclusive, so maxHodnota + 1 makes the maximum
                // itself reachable; with bounds 1 and 100 the call is Next(1, 101).
                pole[i] = rnd.Next(minHodnota, maxHodnota + 1);
            }
        }
        private void BtnNahodne_Click(object sender, RoutedEventArgs e)
        {
            NahodnePole();
        }
        private void BtnJednotlive_Click(object sender, RoutedEventArgs e)
        {
            int index;
            int prvek;
            if (!int.TryParse(TxtPrvekIndex.Text, out index) || index > pocetPrvku - 1 || index < 0)
                MessageBox.Show($"Chybný index prvku, musí být v intervalu 0 : {pocetPrvku - 1}");
            else if (!int.TryParse(TxtHodnota.Text, out prvek))
                MessageBox.Show("Zadal jste špatně hodnotu prvku!");
            else
                pole[index] = prvek;
        }
        private void NulovatPole()
        {
            for (int i = 0; i < pocetPrvku; i++)
            {
                pole[i] = 0;
            }
        }
        private void BtnNulovat_Click(object sender, RoutedEventArgs e)
        {
            NulovatPole();
        }
        private void ZobrazitPoleJakoText()
        {
            // Jednoduchý výpis textu připojováním ke stringu
            string vypis = "";
            for (int i = 0; i < pocetPrvku; i++)
            {
                // Each value is followed by a comma, so the values 3, 7 and 1 are shown as
                // "3,7,1,".
                vypis +=pole[i].ToString() + ",";
            }
            TxtVysledek.Text = vypis;
        }
        private void BtnVektorJakoText_Click(object sender, RoutedEventArgs e)
        {
            ZobrazitPoleJakoText();
        }
        private void ZobrazitPoleVListView()
        {
            // potřeba resetovat, protože ListView nepovoluje přepisovat zdroj
            // nastavíme null a teprve potom přiřadíme komponentu
            LstVektor.ItemsSource = null;
            // Binds the array instance itself, so after the count changes the list shows the new
            // array.
            LstVektor.ItemsSource = pole;
        }
        private void BtnDoMrizky_Click(object sender, RoutedEventArgs e)
        {
            ZobrazitPoleVListView();
        }
        /// <summary>
        /// Linear scan from pole[0]. The strict comparison keeps the first position of a repeated
        /// minimum; for example, [5,2,2] gives 2 at index 1.
        /// </summary>
        private int MinimumVPoli(out int indexPrvku)
        {
            int min = pole[0];
            indexPrvku = 0;
            for (int i = 1; i < pocetPrvku; i++)
            {
                if (min > pole[i])
                {
                    min = pole[i];
                    indexPrvku = i;
                }
            }
            return min;
        }
        private void BtnMinimum_Click(object sender, RoutedEventArgs e)
        {
            int min;
            int indexMin;
            min = MinimumVPoli(out indexMin);
            TxtVysledek.Text = $"Minimum = {min}, index minima = {indexMin}";
        }
        /// <summary>
        /// Mirror of MinimumVPoli using a strict less-than, so for [4,9,9] it returns 9 at index 1.
        /// </summary>
        private int MaximumVPoli(out int indexPrvku)
        {
            int max = pole[0];
            indexPrvku = 0;
            for (int i = 1; i < pocetPrvku; i++)
            {
                if (max < pole[i])
                {
                    max = pole[i];
                    indexPrvku = i;
                }
            }
            return max;
        }
        private void BtnMaximum_Click(object sender, RoutedEventArgs e)
        {
            int max;
            int indexMax;
            max = MaximumVPoli(out indexMax);
            TxtVysledek.Text = $"Maximum = {max}, index maxima = {indexMax}";
        }
        private double PrumerPole()
        {
            int soucet = 0;
            for (int i = 0; i < pocetPrvku; i++)
                soucet += pole[i];
            // Casting to double before dividing keeps the fraction; a sum of 7 over 2 elements
            // gives 3.5 rather than 3.
            return (double)soucet / pocetPrvku;
        }
        private void BtnPrumer_Click(object sender, RoutedEventArgs e)
        {
            double prumer = PrumerPole();
            TxtVysledek.Text = $"Průměr pole = {prumer}";
        }
        /// <summary>
        /// Bubble sort in ascending order. Passes repeat until one makes no swap. For [3,1,2] the
        /// first pass yields [1,2,3] with swaps, and the second pass finds none and stops.
        /// </summary>
        private void SeraditPole()
        {
            int pom;
            bool probehlaVymena;
            do
            {
                probehlaVymena = false;
                for (int i = 0; i < pocetPrvku - 1; i++) // 'pocetPrvku - 1' protože i+1 bude existovat
                {
                    if (pole[i] > pole[i + 1])
                    {
                        // Vymění pozici prvků v poli, jsou v špatném pořadí
                        pom = pole[i];
                        pole[i] = pole[i + 1];
                        pole[i + 1] = pom;
                        probehlaVymena = true;
                    }
                }
            } while (probehlaVymena);
        }
        private void BtnSeradit_Click(object sender, RoutedEventArgs e)
        {
            SeraditPole();
            // The sorted array is shown immediately as text, overwriting any earlier result in
            // TxtVysledek.
            ZobrazitPoleJakoText();
        }
        private void BtnKonec_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
