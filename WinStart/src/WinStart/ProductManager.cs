/*
 * Holds the product list from the loaded database and answers lookups on it: validating every
 * model's rating and thermal fields, finding a product by name, and listing product names.
 * ValidateProductData stops at the first bad value and reports it in a warning box. Its
 * distributor record comes through a FileManager that is never loaded itself and so reads the
 * static record filled by LoadDatabase.
 */
using System;
using System.Windows.Forms;
using WinStartLibrary;
using System.Resources;

namespace WinStart
{
    class ProductManager
    {
        ProductRecord[] ProductList;
        /// <summary>
        /// Used only for DistributorData, which reads the static distributor record, so this
        /// instance needs no loading of its own.
        /// </summary>
        FileManager ConfigFileMngr = new FileManager();



        public ProductManager(ProductRecord[] Products)
        {
            ProductList = Products;
        }

        /// <summary>
        /// Validate critical product information e.g. adjust_ratio, rthjc, rthch, rthha
        /// </summary>
        /// <returns></returns>
        public bool ValidateProductData()
        {
            ModelRecord m;
            ProductRecord p;
            ModelRecord[] models;
            ProductRecord[] prods;


            bool success = true;

            // Each check throws with a message naming the product and the value. The single catch
            // shows the first failure and returns false, so later products go unchecked; any other
            // exception, such as one from a null name, is reported the same way.
            try
            {
                prods = this.ProductList;

                //get product
               
                    for (int j = 0; j < prods.Length; j++)
                    {
                        p = prods[j];

                        // Checked before the name, so an unnamed product with an empty model list
                        // reports an empty name in its message.
                        if (p.ModelList.Length == 0)
                        { throw new Exception("Empty model list in " + p.ProductName + " product data!"); }

                        if (p.ProductName.Length == 0)
                        {
                            throw new Exception("Invalid product name found!");
                        }


                        //get model
                        models = p.ModelList;
                        for (int i = 0; i < models.Length; i++)
                        {
                            m = models[i];

                            if (m.ModelName.Length == 0)
                            {
                                throw new Exception("Model name error in " + p.ProductName + " product data!" + "Empty model name found");
                            }

                            // These fields must be strictly positive; zero fails as well as
                            // negative values.
                            if (m.max_current <= 0)
                            {
                                throw new Exception("Invalid Marketing/max_current value in " + p.ProductName + " product data! \nMarketing = " + m.max_current);
                            }

                            if (m.rt <= 0)
                            {
                                throw new Exception("Invalid rt value in " + p.ProductName + " product data! \nrt = " + m.rt);
                            }

                            if (m.rthjc <= 0)
                            {
                                throw  new Exception("Invalid rthjc value in " + p.ProductName + " product data! \nrthjc = " + m.rthjc);
                                
                            }

                            if (m.rthch <= 0)
                            {
                                throw new Exception("Invalid rthch value in " + p.ProductName + " product data! \nrthch = " + m.rthch);
                            }

                            if (m.rthha <= 0)
                            {
                                throw new Exception("Invalid rthha value in " + p.ProductName + " product data! \nrthha = " + m.rthha);
                            }

                            // tj must lie in 90 to 200 inclusive: 90 and 200 pass, while 89 and
                            // 201 fail.
                            if ((m.tj < 90) || (m.tj > 200))
                            {
                                throw new Exception("Invalid tj value in " + p.ProductName + " product data! \ntj = " + m.tj);
                            }

                            if (m.vto <= 0)
                            {


                                throw new Exception("Invalid vto value in " + p.ProductName + " product data! \nvto = " + m.vto);
                            }

                            if (m.adjust_ratio <= 0)
                            {


                                throw new Exception("Invalid adjust_ratio value in " + p.ProductName + " product data! \nadjust_ratio = " + m.adjust_ratio);
                            }
                        }





                    }
                

                
               
            }
            catch (Exception ex)
            {
                WinStartMessage.ShowWarning(ex.Message);
                success = false;
            }
           
            return success;
        }

        /// <summary>
        /// GetProduct
        /// </summary>
        /// <param name="ProductName"></param>
        /// <returns></returns>
        public ProductRecord GetProduct(string ProductName)
        {
          
               

                ProductRecord[] prods;
                ProductRecord prod;
                ProductRecord foundProduct = null;

                prods = this.ProductList;

          

                // Scans the whole list without stopping, so with duplicate names the last match is
                // returned; no match returns null.
                for (int j = 0; j < prods.Length; j++)
                {
                    prod = prods[j];

                    if (prod.ProductName == ProductName)
                    { foundProduct = prod; }


                }

             return foundProduct;
        }

        /// <summary>
        /// GetProductNames
        /// </summary>
        /// <returns></returns>
        public string[] GetProductNames()
        {
            string[] productNames;
            ProductRecord[] prods;
            ProductRecord prod;

            productNames = new String[0];


            prods = this.ProductList;
            // One name per product, in list order with duplicates kept; the array grows by one
            // each step.
            for (int j = 0; j < prods.Length; j++)
            {
                prod = prods[j];
                Array.Resize(ref productNames, productNames.Length + 1);
                productNames[productNames.Length - 1] = prod.ProductName;

            }

            return productNames;

            
        }

  

        public DistributorRecord DistributorData
        {
            get
            {
                    // Null until some FileManager has loaded the database.
                    return ConfigFileMngr.DistributorData;
            }
        }
    }
}
