/*
 * Keeps one Branding object graph in memory, loading it from an XML file with XmlSerializer and
 * saving it back, and exposes its category, marketing, social network and customization lists for
 * binding. The constructor stores the path and tries to load it. CheckFiles then fills ds from the
 * embedded default resource and writes the file when it does not exist, so it should run before
 * members that dereference ds. Pair merges that default resource into the loaded data by ID and
 * saves only when something changed. ReadList and SaveList swallow every exception and report
 * failure only as a false return.
 */
using RalroNo.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Xml.Serialization;

namespace RalroNo
{
    public class BrandingDataSource
    {
        /// <summary>
        /// The path used by ReadList(), Save, CheckFiles and Pair; Import and Export read or write
        /// other paths without changing it.
        /// </summary>
        private readonly string fileName;

        /// <summary>
        /// The whole in-memory document, null until a load succeeds; apart from CategoriesList and
        /// DataSource, the members below dereference it without a null check.
        /// </summary>
        private Branding ds = null;

        public BindingList<Categories> CategoriesList
        {
            get
            {
                if (ds != null)
                    return ds.Models.Categories;
                return null;
            }
        }

        /// <summary>
        /// ReadList's result is ignored here, so a missing or unparsable file leaves ds null and
        /// the caller must rely on CheckFiles or Import.
        /// </summary>
        public BrandingDataSource(string fileName)
        {
            this.fileName = fileName;
            ReadList();
        }
        public void ReadList()
        {
            ReadList(fileName);
        }
        /// <summary>
        /// If reading or deserializing throws, ds is not assigned and keeps whatever it held
        /// before, null on the first call; both ReadList() and Import come through here.
        /// </summary>
        private bool ReadList(string fileName)
        {
            try
            {
                using (TextReader txtReader = new StreamReader(fileName))
                {
                    XmlSerializer s = new XmlSerializer(typeof(Branding));
                    var xSettings = new System.Xml.XmlReaderSettings();
                    // Skipping whitespace and comment nodes lets hand-edited files deserialize the
                    // same as generated ones.
                    xSettings.IgnoreWhitespace = true;
                    xSettings.IgnoreComments = true;
                    using (System.Xml.XmlReader r = System.Xml.XmlReader.Create(txtReader, xSettings))
                    {
                        ds = s.Deserialize(r) as Branding;
                    }
                }
            }
            catch { return false; }
            return true;
        }
        /// <summary>
        /// The StreamWriter overwrites any existing file, so a failure part way through
        /// serialization can leave it incomplete while only false is returned.
        /// </summary>
        private bool SaveList(string fileName)
        {
            try
            {
                var xSettings = new System.Xml.XmlWriterSettings();
                xSettings.Indent = true;
                xSettings.Encoding = Encoding.UTF8;
                XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
                // An empty prefix mapped to an empty namespace keeps XmlSerializer from adding the
                // default xsi and xsd declarations to the root element.
                ns.Add("", "");
                using (TextWriter txtWriter = new StreamWriter(fileName))
                {
                    XmlSerializer s = new XmlSerializer(typeof(Branding));
                    using (System.Xml.XmlWriter r = System.Xml.XmlWriter.Create(txtWriter, xSettings))
                    {
                        s.Serialize(r, ds, ns);
                    }
                }
            }
            catch { return false; }
            return true;
        }
        public void AddTypeRow()
        {
            // The new category gets an empty ID, Name and model list for the user to fill in; it
            // is appended to the live BindingList, so bound views see it at once.
            Categories category = new Categories()
            {
                ID = string.Empty,
                Name = string.Empty,
                Models = new BindingList<DesignModel>(),
            };

            ds.Models.Categories.Add(category);
        }

        public void AddModelRow(int idx)
        {
            // All ranges start at 0 and the model is active and editable; idx must be a valid
            // category index, or the indexer throws.
            DesignModel model = new DesignModel()
            {
                ID = string.Empty,
                Name = string.Empty,
                Active = true,
                ReadOnly = false,
                PRVMMin = 0,
                PRVMMax = 0,
                SPHMin = 0,
                SPHMax = 0,
                CYLMin = 0,
                CYLMax = 0,
                ADDMin = 0,
                ADDMax = 0,
            };

            ds.Models.Categories[idx].Models.Add(model);
        }

        public void AddSubModelRow(int categoryIdx, int modelIdx)
        {
            // Both indexes must be valid, and the addressed model's SubModels collection must
            // already exist for the Add to succeed.
            SubModel subModel = new SubModel()
            {
                Text = string.Empty,
                ID = string.Empty,
                Value = string.Empty,
            };

            ds.Models.Categories[categoryIdx].Models[modelIdx].SubModels.Add(subModel);
        }
        /// <summary>
        /// On success this replaces ds entirely, but fileName is unchanged, so a later Save writes
        /// the imported data to the original path.
        /// </summary>
        public bool Import(string fileName)
        {
            return ReadList(fileName);
        }
        public bool Export(string fileName)
        {
            return SaveList(fileName);
        }
        /// <summary>
        /// Writes the current ds to the constructor's path and returns false on any failure.
        /// </summary>
        public bool Save()
        {
            return SaveList(fileName);
        }

        public Branding DataSource
        {
            // Returns ds as is, null when nothing has loaded.
            get
            {
                if (ds != null)
                    return ds;
                return null;
            }
        }

        public BindingList<MKTType> MarketingTypesList
        {
            get
            {
                // Without marketing data a new empty list is returned on each call, so items added
                // to it are not kept in ds.
                if (ds.MarketingTools == null)
                    return new BindingList<MKTType>();
                else
                    return ds.MarketingTools.Type;
            }
        }

        public BindingList<SocialNetwork> SocialNetworksList
        {
            get
            {
                // Throws if ds or its SocialNetworks section is null; Pair is the code here that
                // creates a missing section.
                return ds.SocialNetworks.List;
            }
        }

        public Customizations Customizations
        {
            get
            {
                return ds.Customizations;
            }
            set
            {
                ds.Customizations = value;
            }
        }
        //Алгоритм:
        //1. Проверка за това дали има файл branding.xml
        //2. Ако няма, тогава да сложи този от ресурсите
        //3. Ако има, това се прескача
        public void CheckFiles()
        {
            //Проверка за файла
            if (!File.Exists(fileName))
            {
                //Използвам техниката от метода GetFromResource()
                using (TextReader txtReader = new StringReader(RalroNo.Properties.Resources.BrandingDataSet))
                {
                    XmlSerializer s = new XmlSerializer(typeof(Branding));
                    var xSettings = new System.Xml.XmlReaderSettings();
                    xSettings.IgnoreWhitespace = true;
                    xSettings.IgnoreComments = true;
                    using (System.Xml.XmlReader r = System.Xml.XmlReader.Create(txtReader, xSettings))
                    {
                        ds = s.Deserialize(r) as Branding;
                    }
                }
                // Persists the default copy so the next construction finds the file; the save
                // result is ignored, and an existing file is never touched.
                SaveList(fileName);
            }
        }

        /// <summary>
        /// Requires ds to be loaded. Example: user categories A{m1,m2} and U, resource a{m1,m3} and
        /// B; A matches a case-insensitively, so m3 is added to A and B is added, m2 is removed
        /// because a lacks it, U is kept, and the file is saved.
        /// </summary>
        public void Pair()
        {
            // This instance is discarded at once; the deserialized resource replaces it.
            Branding lenses = new Branding();
            using (TextReader txtReader = new StringReader(RalroNo.Properties.Resources.BrandingDataSet))
            {
                XmlSerializer s = new XmlSerializer(typeof(Branding));
                var xSettings = new System.Xml.XmlReaderSettings();
                xSettings.IgnoreWhitespace = true;
                xSettings.IgnoreComments = true;
                using (System.Xml.XmlReader r = System.Xml.XmlReader.Create(txtReader, xSettings))
                {
                    lenses = s.Deserialize(r) as Branding;
                }
            }
            // Set by any addition or removal below and checked at the end so an unchanged file is
            // not rewritten.
            bool isChanged = false;

            //Импортиране
            foreach (Categories category in lenses.Models.Categories)
            {
                Categories temp = null;
                foreach (Categories itm in ds.Models.Categories)
                {
                    // IDs are compared case-insensitively; temp only records that a match exists.
                    if (string.Compare(category.ID, itm.ID, true) == 0)
                    {
                        temp = category;
                        break;
                    }
                }

                if (temp == null)
                {
                    // The resource's category object itself is added, with all its models and
                    // submodels.
                    ds.Models.Categories.Add(category);
                    isChanged = true;
                }
                else
                {
                    foreach (DesignModel model in category.Models)
                    {
                        Categories find = null;
                        // The matching user category is looked up again for each model, and new
                        // models are appended to it.
                        foreach (Categories itm_up in ds.Models.Categories)
                        {
                            if (string.Compare(category.ID, itm_up.ID, true) == 0)
                            {
                                find = itm_up;
                                break;
                            }
                        }

                        if (find != null)
                        {
                            DesignModel subModels = null;
                            foreach (DesignModel m in find.Models)
                            {
                                if (string.Compare(model.ID, m.ID, true) == 0)
                                {
                                    subModels = m;
                                    break;
                                }
                            }

                            if (subModels == null)
                            {
                                find.Models.Add(model);
                                isChanged = true;
                            }
                            else
                            {
                                // For a model present on both sides, only missing submodels are
                                // added; existing ones keep the user's values.
                                foreach (SubModel sub in model.SubModels)
                                {
                                    SubModel submodel = null;
                                    foreach (SubModel s in subModels.SubModels)
                                    {
                                        if (string.Compare(sub.ID, s.ID, true) == 0)
                                        {
                                            submodel = s;
                                            break;
                                        }
                                    }

                                    if (submodel == null)
                                    {
                                        subModels.SubModels.Add(sub);
                                        isChanged = true;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            //Проверка за махане
            foreach (Categories category in ds.Models.Categories)
            {
                //Определя потребителската категория
                Categories old = null;
                // Only categories also present in the resource are pruned; user-only categories
                // such as U above stay as they are.
                foreach (Categories itm_up in lenses.Models.Categories)
                {
                    if (string.Compare(category.ID, itm_up.ID, true) == 0)
                    {
                        old = category;
                        break;
                    }
                }

                //Извличане на всички модели със ознаката за изтриване
                if (old != null)
                {
                    // Removals are collected first, because removing from category.Models while
                    // enumerating it would break the foreach.
                    List<DesignModel> list = new List<DesignModel>();
                    foreach (DesignModel model in category.Models)
                    {
                        //Намира категорията, която се води актуална
                        Categories find = null;
                        foreach (Categories itm_up in lenses.Models.Categories)
                        {
                            if (string.Compare(category.ID, itm_up.ID, true) == 0)
                            {
                                find = itm_up;
                                break;
                            }
                        }

                        if (find != null)
                        {
                            DesignModel actual = null;
                            foreach (DesignModel act in find.Models)
                            {
                                if (string.Compare(model.ID, act.ID, true) == 0)
                                {
                                    actual = act;
                                    break;
                                }
                            }
                            // A model is dropped only when the resource's category no longer has
                            // its ID and it is not flagged NoUpdate, so flagged user models
                            // survive.
                            if (!model.NoUpdate && actual == null)
                            {
                                list.Add(model);
                                isChanged = true;
                            }
                        }
                    }

                    foreach (DesignModel itm in list)
                    {
                        category.Models.Remove(itm);
                    }
                }
            }

            // With no user marketing data the resource's section is taken whole, so the loop below
            // then finds every type already present.
            if (ds.MarketingTools == null)
            {
                ds.MarketingTools = lenses.MarketingTools;
                isChanged = true;
            }

            // Marketing types and items are only ever added, never removed, matching IDs
            // case-insensitively as for categories.
            foreach (MKTType mkt in lenses.MarketingTools.Type)
            {
                MKTType temp = null;
                foreach (MKTType itm in ds.MarketingTools.Type)
                {
                    if (string.Compare(mkt.ID, itm.ID, true) == 0)
                    {
                        temp = mkt;
                        break;
                    }
                }

                if (temp == null)
                {
                    ds.MarketingTools.Type.Add(mkt);
                    isChanged = true;
                }
                else
                {
                    foreach (MKTItem item in mkt.Items)
                    {
                        MKTType find = null;
                        foreach (MKTType itm_up in ds.MarketingTools.Type)
                        {
                            if (string.Compare(mkt.ID, itm_up.ID, true) == 0)
                            {
                                find = itm_up;
                                break;
                            }
                        }

                        if (find != null)
                        {
                            MKTItem subModels = null;
                            foreach (MKTItem m in find.Items)
                            {
                                if (string.Compare(item.ID, m.ID, true) == 0)
                                {
                                    subModels = m;
                                    break;
                                }
                            }

                            if (subModels == null)
                            {
                                find.Items.Add(item);
                                isChanged = true;
                            }
                        }
                    }
                }
            }


            // Creating an empty list first means every resource social network is then added.
            if (ds.SocialNetworks == null)
                ds.SocialNetworks = new SocialNetworks { List = new BindingList<SocialNetwork>() };

            foreach (SocialNetwork s in lenses.SocialNetworks.List)
            {
                SocialNetwork temp = null;
                foreach (SocialNetwork itm in ds.SocialNetworks.List)
                {
                    // Social network and customization IDs are matched with ==, not with the
                    // case-insensitive compare used above.
                    if (s.ID == itm.ID)
                    {
                        temp = itm;
                        break;
                    }
                }

                if (temp == null)
                {
                    ds.SocialNetworks.List.Add(s);
                    isChanged = true;
                }
            }

            // A missing customizations section is created empty, so all resource customizations
            // get added to it.
            if (ds.Customizations == null)
            {
                ds.Customizations = new Customizations();
                ds.Customizations.List = new BindingList<Customization>();
            }

            foreach (Customization socialNetwork in lenses.Customizations.List)
            {
                Customization temp = null;
                foreach (Customization itm in ds.Customizations.List)
                {
                    if (socialNetwork.ID == itm.ID)
                    {
                        temp = itm;
                        break;
                    }
                }

                if (temp == null)
                {
                    ds.Customizations.List.Add(socialNetwork);
                    isChanged = true;
                }
            }

            // Writes to the constructor's path, and only when something was added or removed; a
            // failed save is not reported.
            if (isChanged)
                SaveList(fileName);
        }
        /// <summary>
        /// Returns a freshly deserialized default document on each call and leaves ds unchanged.
        /// </summary>
        public Branding GetFromResource()
        {
            using (TextReader txtReader = new StringReader(RalroNo.Properties.Resources.BrandingDataSet))
            {
                XmlSerializer s = new XmlSerializer(typeof(Branding));
                var xSettings = new System.Xml.XmlReaderSettings();
                xSettings.IgnoreWhitespace = true;
                xSettings.IgnoreComments = true;
                using (System.Xml.XmlReader r = System.Xml.XmlReader.Create(txtReader, xSettings))
                {
                    return s.Deserialize(r) as Branding;
                }
            }
        }
    }
}
