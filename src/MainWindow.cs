/*
 * A launcher window that sits at the right edge of the primary screen, centred vertically. Its
 * buttons start the editor executable with an area number, run make.exe in the client folder
 * through a hidden cmd, open a command prompt there, or copy the built executable from the client
 * folder to the base folder. Process launches go through StartProcess, which shows any exception
 * in a message box instead of letting it propagate.
 */
using Microsoft.Win32;
using System;
using System.Diagnostics;
using System.IO;
using System.Windows;
using System.Windows.Controls;

namespace Astonia3_Editor_Launcher
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        private readonly string clientName = "Astonia3 Editor.exe";
        private readonly string currentDirectory = AppDomain.CurrentDomain.BaseDirectory;
        private readonly string clientDirectory;

        public MainWindow()
        {
            InitializeComponent();
            Left = SystemParameters.PrimaryScreenWidth - Width;
            Top = (SystemParameters.PrimaryScreenHeight - Height) / 2;
            // The folder name is appended with no separator, so this relies on the base directory
            // ending in one; the edit, compile and copy buttons all depend on this path.
            clientDirectory = currentDirectory + "client";
        }

        private static void StartProcess(ProcessStartInfo processStartInfo)
        {
            try
            {
                Process.Start(processStartInfo);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

        private void Button_Edit_Area_Click(object sender, RoutedEventArgs e)
        {
            byte areaIndex;
            // An empty box defaults to area 1; byte.TryParse rejects non-numeric text and values
            // above 255, so "300" shows the message and clears the box.
            if (textBoxAreaID.Text == string.Empty)
            {
                areaIndex = 1;
            }
            else if (!byte.TryParse(textBoxAreaID.Text, out areaIndex))
            {
                MessageBox.Show("Enter a number from 1 to 255");
                textBoxAreaID.Clear();
                return;
            }

            // Arguments becomes a space followed by the number, for example " 12".
            ProcessStartInfo processStartInfo = new()
            {
                FileName = clientName,
                UseShellExecute = true,
                WorkingDirectory = currentDirectory,
                Arguments = " " + areaIndex.ToString()
            };
            StartProcess(processStartInfo);
        }

        private void Button_Compile_Client_Click(object sender, RoutedEventArgs e)
        {
            // "/c START" has cmd launch make.exe as a separate process and then exit; the hidden
            // style applies to cmd only.
            ProcessStartInfo processStartInfo = new()
            {
                WindowStyle = ProcessWindowStyle.Hidden,
                UseShellExecute = true,
                FileName = "cmd.exe",
                WorkingDirectory = clientDirectory,
                Arguments = "/c START make.exe"
            };
            StartProcess(processStartInfo);
        }

        private void Button_Command_Line_Click(object sender, RoutedEventArgs e)
        {
            ProcessStartInfo processStartInfo = new()
            {
                FileName = "cmd.exe",
                WorkingDirectory = clientDirectory,
            };
            StartProcess(processStartInfo);
        }

        private void Button_Move_File_Click(object sender, RoutedEventArgs e)
        {
            string sourcePath = clientDirectory + @"\" + clientName;
            string destinationPath = currentDirectory + @"\" + clientName;
            try
            {
                // Passing true overwrites an existing executable at the destination; failures such
                // as a missing source are reported in a message box.
                File.Copy(sourcePath, destinationPath, true);
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
            }

        }
    }
}
