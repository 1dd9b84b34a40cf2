/*
 * Fills an about dialog's labels from the executing assembly's product, version and company
 * attributes, and titles the window after the product.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace evviLio
{
    public partial class LORVARENAboutBox : Form
    {
        public LORVARENAboutBox()
        {
            // The labels exist only after component setup, so it has to run first.
            InitializeComponent();

            Assembly assembly = Assembly.GetExecutingAssembly();
            // If the attribute is absent, the cast yields null and reading Product throws.
            labelProductName.Text = ((AssemblyProductAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyProductAttribute))).Product;
            labelVersion.Text = "Version " + assembly.GetName().Version;
            labelCompanyName.Text = ((AssemblyCompanyAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyCompanyAttribute))).Company;
            Text = "About " + labelProductName.Text;
        }
    }
}
