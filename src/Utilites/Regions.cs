/*
 * Looks up regions in the Region array stored as the "RegionDB" resource of the application's main
 * window, and turns names, IDs and free-text addresses into one another. Seven lookups each read
 * that array again on every call and walk it in order, returning the first hit, so the array order
 * decides ties. Misses give 0 for IDs and an empty string for names. GetAddressWithoutRegion does
 * not read the array; it strips a given region and city from an address and tidies the punctuation
 * left behind.
 */
using System;
using System.Windows.Forms;
using System.Windows.Controls;

using System.Printing;
using System.Windows.Xps;
using System.Windows.Xps.Serialization;
using System.Windows.Markup;


using Xceed.Wpf.DataGrid;

using Valdeto.Anketa;
using Valdeto.Anketa.Model;

namespace Valdeto.Anketa.Utilites
{
    /// <summary>
    /// Регионы
    /// </summary>
    public static class Regions
    {
        /// <summary>
        /// Получить ID региона из имени 
        /// </summary>
        public static int GetRegionID(string _region)
        {
            // 0 is the "not found" result, also returned for an empty name, so callers cannot tell
            // a miss from a region whose ID is 0.
            int ret = 0;
            if (_region.Length > 0)
            {
                Valdeto.Anketa.Model.Region[] collection = System.Windows.Application.Current.MainWindow.FindResource("RegionDB") as Valdeto.Anketa.Model.Region[];
                foreach (Valdeto.Anketa.Model.Region r in collection)
                {
                    // The comparison is a whole-name match that ignores case, not a substring
                    // test.
                    if (r.Name.ToLower().Equals(_region.ToLower()))
                    {
                        ret = r.ID;
                        break;
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Получить имя региона по ID
        /// </summary>
        /// <param name="ID">ID Региона</param>
        public static string GetRegionOnID(int ID)
        {
            string ret = String.Empty;
            // Negative IDs are treated as 0, so they return the name of a region with ID 0 if the
            // array has one.
            if (ID < 0) ID = 0;


            Valdeto.Anketa.Model.Region[] collection = System.Windows.Application.Current.MainWindow.FindResource("RegionDB") as Valdeto.Anketa.Model.Region[];
            foreach (Valdeto.Anketa.Model.Region r in collection)
            {
                if (r.ID == ID)
                {
                    ret = r.Name;
                    break;
                }
            }

            return ret;
        }

        /// <summary>
        /// Получить имя региона по адресу
        /// </summary>
        /// <param name="_address">Адрес</param>
        /// <returns>Имя региона</returns>
        public static string GetRegionNameFromAddress(string _address)
        {
            string ret = "";
            if (_address.Length > 0)
            {
                Valdeto.Anketa.Model.Region[] collection = System.Windows.Application.Current.MainWindow.FindResource("RegionDB") as Valdeto.Anketa.Model.Region[];
                foreach (Valdeto.Anketa.Model.Region r in collection)
                {
                    // This is a substring test, so a name that is part of a longer word in the
                    // address also matches, and an earlier region in the array wins over a later
                    // one.
                    if (_address.ToLower().Contains(r.Name.ToLower()))
                    {
                        ret = r.Name;
                        break;
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Получить ID региона по адресу и имени города
        /// </summary>
        /// <param name="_address">Адрес</param>
        public static int GetRegionIDFromAddressOnCity(string _address, string _city)
        {
            int ret = 0;
            if ((_address.Length > 0) && (_city.Length > 0))
            {
                Valdeto.Anketa.Model.Region[] collection = System.Windows.Application.Current.MainWindow.FindResource("RegionDB") as Valdeto.Anketa.Model.Region[];

                // Padding with spaces and splitting off dots and commas lets the city be matched
                // as a whole word. For example, "г.Омск,ул" becomes " г . Омск , ул ", which
                // contains " омск " once lowercased.
                _address = " " + _address + " ";
                _address = _address.Replace(".", " . ").Replace(",", " , ").Replace("  ", " ");

                foreach (Valdeto.Anketa.Model.Region r in collection)
                {
                    // Only the address is searched; _city just has to be non-empty for the search
                    // to run.
                    if (_address.ToLower().Contains(" "+ r.City.ToLower() + " "))
                    {
                        ret = r.ID;
                        break;
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Получить имя региона по адресу и имени города
        /// </summary>
        /// <param name="_address">Адрес</param>
        public static string GetRegionNameFromAddressOnCity(string _address, string _city)
        {
            string ret = "";
            if ((_address.Length > 0) && (_city.Length > 0))
            {
                Valdeto.Anketa.Model.Region[] collection = System.Windows.Application.Current.MainWindow.FindResource("RegionDB") as Valdeto.Anketa.Model.Region[];

                // Same padding as in GetRegionIDFromAddressOnCity, so both methods find the same
                // region for a given address.
                _address = " " + _address + " ";
                _address = _address.Replace(".", " . ").Replace(",", " , ").Replace("  ", " ");

                foreach (Valdeto.Anketa.Model.Region r in collection)
                {
                    if (_address.ToLower().Contains(" " + r.City.ToLower() + " "))
                    {
                        ret = r.Name;
                        break;
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Получить ID региона по адресу
        /// </summary>
        /// <param name="_address">Адрес</param>
        /// <returns>ID региона</returns>
        public static int GetRegionIDFromAddress(string _address)
        {
            int ret = 0;
            if (_address.Length > 0)
            {
                Valdeto.Anketa.Model.Region[] collection = System.Windows.Application.Current.MainWindow.FindResource("RegionDB") as Valdeto.Anketa.Model.Region[];
                foreach (Valdeto.Anketa.Model.Region r in collection)
                {
                    if (_address.ToLower().Contains(r.Name.ToLower()))
                    {
                        ret = r.ID;
                        break;
                    }
                }
            }

            return ret;
        }
        
        /// <summary>
        /// Получить название города по адресу
        /// </summary>
        public static string GetCityFromAddress(string _address)
        {
            string ret = "";
            if (_address.Length > 0)
            {
                _address = " " + _address + " ";
                _address = _address.Replace(".", " . ").Replace(",", " , ").Replace("  ", " ");

                Valdeto.Anketa.Model.Region[] collection = System.Windows.Application.Current.MainWindow.FindResource("RegionDB") as Valdeto.Anketa.Model.Region[];
                foreach (Valdeto.Anketa.Model.Region r in collection)
                {
                    // An empty City is skipped, because " " + "" + " " would match any double
                    // space left in the padded address.
                    if ((r.City.Length > 0) && (_address.ToLower().Contains(" " + r.City.ToLower() + " ")))
                    {
                        ret = r.City;
                        break;
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Получить адрес без региона и города
        /// </summary>
        public static string GetAddressWithoutRegion(string _address, string _region, string _city)
        {
            // The country name is removed before the try block, so a failure here is not caught by
            // the fallback below.
            string ret = _address;

            ret = ret.Replace("Российская Федерация", " ");


            try
            {
                if (_address.Length > 0)
                {
                    if (_region.Length > 0)
                    {
                        // The match ignores case. Only the text at the match is cut out, so the
                        // same letters inside a later word, such as a street named after the
                        // city, stay.
                        int pos = ret.ToLower().IndexOf(_region.ToLower());
                        if (pos >= 0)
                        {
                            ret = ret.Remove(pos, _region.Length).Insert(pos, " ").Replace("  ", " ").Trim();
                        }
                        else if (_region.Contains(" область"))
                        {
                            // If the full " область" form is not found, the abbreviated " обл"
                            // form is tried, and only the first occurrence is removed.
                            _region = _region.Replace(" область", " обл");
                            pos = ret.ToLower().IndexOf(_region.ToLower());
                            if (pos >= 0)
                            {
                                ret = ret.Remove(pos, _region.Length).Insert(pos, " ").Replace("  ", " ").Trim();
                            }
                        }
                    }
                    // The city is removed after the region, so a city name inside the region name,
                    // such as "Омск" in "Омская область", is not cut out first.
                    if (_city.Length > 0)
                    {
                        int pos = ret.ToLower().IndexOf(_city.ToLower());
                        if (pos >= 0)
                        {
                            ret = ret.Remove(pos, _city.Length).Insert(pos, " ").Replace("  ", " ").Trim();
                        }
                    }

                }

                // The leading space lets a "г.," left at the start match " г.," in the next step.
                ret = " " + ret;

                // A dangling "г." whose city was removed is dropped, and commas are respaced.
                // Example: address "Омская область, г. Омск, ул. Мира 1" with region "Омская
                // область" and city "Омск" reaches this line as " , г. , ул. Мира 1" and leaves it
                // as ", , ул. Мира 1".
                ret = ret.Replace(". ,", ".,").Replace(",", ", ").Replace(" Г.,", ",").Replace(" г.,", ",").Replace("  ", " ").Replace("  "," ").Trim();

                if (ret.Length > 0)
                {
                    // Leading separators are stripped in the order comma, dot, comma, dot, so up
                    // to two of each alternating pair go. In the example above, ", , ул. Мира 1"
                    // loses both commas and ends as "ул. Мира 1".
                    if (ret[0] == ',')
                    {
                        ret = ret.Substring(1).Trim();
                    }                    
                    if (ret.Length > 0 && ret[0] == '.')
                    {
                        ret = ret.Substring(1).Trim();
                    }
                    if (ret.Length > 0 && ret[0] == ',')
                    {
                        ret = ret.Substring(1).Trim();
                    }
                    if (ret.Length > 0 && ret[0] == '.')
                    {
                        ret = ret.Substring(1).Trim();
                    }
                }

            }
            catch
            {
                // On any exception the untouched input is returned, without even the country name
                // removed.
                ret = _address;
            }

            return ret;
        }

    }
}
