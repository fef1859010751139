namespace mibevex.My
{
    [global::Microsoft.VisualBasic.CompilerServices.StandardModule()]
    [global::Microsoft.VisualBasic.HideModuleName()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("MyTemplate", "8.0.0.0")]
    internal static class MyProject
    {
        private static readonly ThreadSafeObjectProvider<global::mibevex.My.MyComputer> m_ComputerObjectProvider = new ThreadSafeObjectProvider<global::mibevex.My.MyComputer>();
        private static readonly ThreadSafeObjectProvider<global::mibevex.My.MyApplication> m_AppObjectProvider = new ThreadSafeObjectProvider<global::mibevex.My.MyApplication>();
        private static readonly ThreadSafeObjectProvider<global::Microsoft.VisualBasic.ApplicationServices.User> m_UserObjectProvider = new ThreadSafeObjectProvider<global::Microsoft.VisualBasic.ApplicationServices.User>();
        private static ThreadSafeObjectProvider<MyForms> m_MyFormsObjectProvider = new ThreadSafeObjectProvider<MyForms>();
        private static readonly ThreadSafeObjectProvider<MyWebServices> m_MyWebServicesObjectProvider = new ThreadSafeObjectProvider<MyWebServices>();

        [global::System.ComponentModel.Design.HelpKeywordAttribute("My.Computer")]
        internal static global::mibevex.My.MyComputer Computer
        {
            [global::System.Diagnostics.DebuggerHidden()]
            get
            {
                return m_ComputerObjectProvider.GetInstance;
            }
        }

        [global::System.ComponentModel.Design.HelpKeywordAttribute("My.Application")]
        internal static global::mibevex.My.MyApplication Application
        {
            [global::System.Diagnostics.DebuggerHidden()]
            get
            {
                return m_AppObjectProvider.GetInstance;
            }
        }

        [global::System.ComponentModel.Design.HelpKeywordAttribute("My.User")]
        internal static global::Microsoft.VisualBasic.ApplicationServices.User User
        {
            [global::System.Diagnostics.DebuggerHidden()]
            get
            {
                return m_UserObjectProvider.GetInstance;
            }
        }

        [global::System.ComponentModel.Design.HelpKeywordAttribute("My.Forms")]
        internal static global::mibevex.My.MyProject.MyForms Forms
        {
            [global::System.Diagnostics.DebuggerHidden()]
            get
            {
                return m_MyFormsObjectProvider.GetInstance;
            }
        }

        [global::System.ComponentModel.Design.HelpKeywordAttribute("My.WebServices")]
        internal static global::mibevex.My.MyProject.MyWebServices WebServices
        {
            [global::System.Diagnostics.DebuggerHidden()]
            get
            {
                return m_MyWebServicesObjectProvider.GetInstance;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::Microsoft.VisualBasic.MyGroupCollection("System.Windows.Forms.Form", "Create__Instance__", "Dispose__Instance__", "My.MyProject.Forms")]
        internal sealed class MyForms
        {
            [global::System.Diagnostics.DebuggerHidden()]
            private static T Create__Instance__<T>(T Instance) where T : global::System.Windows.Forms.Form, new()
            {
                bool SetProjectError(global::System.Exception exception)
                {
                    global::Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(exception);
                    return true;
                }

                if ((Instance == null) || Instance.IsDisposed)
                {
                    if ((global::mibevex.My.MyProject.MyForms.m_FormBeingCreated != null))
                    {
                        if (global::mibevex.My.MyProject.MyForms.m_FormBeingCreated.ContainsKey(typeof(T)))
                        {
                            throw new global::System.InvalidOperationException(global::Microsoft.VisualBasic.CompilerServices.Utils.GetResourceString("WinForms_RecursiveFormCreate", new string[0]));
                        }
                    }
                    else
                    {
                        global::mibevex.My.MyProject.MyForms.m_FormBeingCreated = new global::System.Collections.Hashtable();
                    }
                    global::mibevex.My.MyProject.MyForms.m_FormBeingCreated.Add(typeof(T), null);
                    try
                    {
                        return new T();
                    }
                    catch (global::System.Reflection.TargetInvocationException ex) when (SetProjectError(ex) && ex.InnerException != null)
                    {
                        string tmp0 = global::Microsoft.VisualBasic.CompilerServices.Utils.GetResourceString("WinForms_SeeInnerException", new string[1] { ex.InnerException.Message });
                        throw new global::System.InvalidOperationException(tmp0, ex.InnerException);
                    }
                    finally
                    {
                        global::mibevex.My.MyProject.MyForms.m_FormBeingCreated.Remove(typeof(T));
                    }
                }
                else
                {
                    return Instance;
                }
            }

            [global::System.Diagnostics.DebuggerHidden()]
            private void Dispose__Instance__<T>(ref T instance) where T : global::System.Windows.Forms.Form
            {
                instance.Dispose();
                instance = null;
            }

            [global::System.Diagnostics.DebuggerHidden()]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public MyForms()
            {
            }

            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public override bool Equals(global::System.Object o)
            {
                return base.Equals(o);
            }

            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public override int GetHashCode()
            {
                return base.GetHashCode();
            }

            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            internal new global::System.Type GetType()
            {
                return typeof(global::mibevex.My.MyProject.MyForms);
            }

            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public override string ToString()
            {
                return base.ToString();
            }

            [global::System.ThreadStatic()]
            private static global::System.Collections.Hashtable m_FormBeingCreated;
            public global::mibevex.authorForm authorForm
            {
                [global::System.Diagnostics.DebuggerHidden()]
                get
                {
                    m_authorForm = Create__Instance__(m_authorForm);
                    return m_authorForm;
                }
                [global::System.Diagnostics.DebuggerHidden()]
                set
                {
                    if ((value != m_authorForm))
                    {
                        if ((value != null))
                        {
                            throw new global::System.ArgumentException("Property can only be set to Nothing");
                        }
                        this.Dispose__Instance__(ref m_authorForm);
                    }
                }
            }
            public global::mibevex.authorForm m_authorForm;

            public global::mibevex.batchmodiForm batchmodiForm
            {
                [global::System.Diagnostics.DebuggerHidden()]
                get
                {
                    m_batchmodiForm = Create__Instance__(m_batchmodiForm);
                    return m_batchmodiForm;
                }
                [global::System.Diagnostics.DebuggerHidden()]
                set
                {
                    if ((value != m_batchmodiForm))
                    {
                        if ((value != null))
                        {
                            throw new global::System.ArgumentException("Property can only be set to Nothing");
                        }
                        this.Dispose__Instance__(ref m_batchmodiForm);
                    }
                }
            }
            public global::mibevex.batchmodiForm m_batchmodiForm;

            public global::mibevex.changecountsForm changecountsForm
            {
                [global::System.Diagnostics.DebuggerHidden()]
                get
                {
                    m_changecountsForm = Create__Instance__(m_changecountsForm);
                    return m_changecountsForm;
                }
                [global::System.Diagnostics.DebuggerHidden()]
                set
                {
                    if ((value != m_changecountsForm))
                    {
                        if ((value != null))
                        {
                            throw new global::System.ArgumentException("Property can only be set to Nothing");
                        }
                        this.Dispose__Instance__(ref m_changecountsForm);
                    }
                }
            }
            public global::mibevex.changecountsForm m_changecountsForm;

            public global::mibevex.cirPloyForm cirPloyForm
            {
                [global::System.Diagnostics.DebuggerHidden()]
                get
                {
                    m_cirPloyForm = Create__Instance__(m_cirPloyForm);
                    return m_cirPloyForm;
                }
                [global::System.Diagnostics.DebuggerHidden()]
                set
                {
                    if ((value != m_cirPloyForm))
                    {
                        if ((value != null))
                        {
                            throw new global::System.ArgumentException("Property can only be set to Nothing");
                        }
                        this.Dispose__Instance__(ref m_cirPloyForm);
                    }
                }
            }
            public global::mibevex.cirPloyForm m_cirPloyForm;

            public global::mibevex.cirSaw2Form cirSaw2Form
            {
                [global::System.Diagnostics.DebuggerHidden()]
                get
                {
                    m_cirSaw2Form = Create__Instance__(m_cirSaw2Form);
                    return m_cirSaw2Form;
                }
                [global::System.Diagnostics.DebuggerHidden()]
                set
                {
                    if ((value != m_cirSaw2Form))
                    {
                        if ((value != null))
                        {
                            throw new global::System.ArgumentException("Property can only be set to Nothing");
                        }
                        this.Dispose__Instance__(ref m_cirSaw2Form);
                    }
                }
            }
            public global::mibevex.cirSaw2Form m_cirSaw2Form;

            public global::mibevex.cirSawForm cirSawForm
            {
                [global::System.Diagnostics.DebuggerHidden()]
                get
                {
                    m_cirSawForm = Create__Instance__(m_cirSawForm);
                    return m_cirSawForm;
                }
                [global::System.Diagnostics.DebuggerHidden()]
                set
                {
                    if ((value != m_cirSawForm))
                    {
                        if ((value != null))
                        {
                            throw new global::System.ArgumentException("Property can only be set to Nothing");
                        }
                        this.Dispose__Instance__(ref m_cirSawForm);
                    }
                }
            }
            public global::mibevex.cirSawForm m_cirSawForm;

            public global::mibevex.cutplateForm cutplateForm
            {
                [global::System.Diagnostics.DebuggerHidden()]
                get
                {
                    m_cutplateForm = Create__Instance__(m_cutplateForm);
                    return m_cutplateForm;
                }
                [global::System.Diagnostics.DebuggerHidden()]
                set
                {
                    if ((value != m_cutplateForm))
                    {
                        if ((value != null))
                        {
                            throw new global::System.ArgumentException("Property can only be set to Nothing");
                        }
                        this.Dispose__Instance__(ref m_cutplateForm);
                    }
                }
            }
            public global::mibevex.cutplateForm m_cutplateForm;

            public global::mibevex.datumForm datumForm
            {
                [global::System.Diagnostics.DebuggerHidden()]
                get
                {
                    m_datumForm = Create__Instance__(m_datumForm);
                    return m_datumForm;
                }
                [global::System.Diagnostics.DebuggerHidden()]
                set
                {
                    if ((value != m_datumForm))
                    {
                        if ((value != null))
                        {
                            throw new global::System.ArgumentException("Property can only be set to Nothing");
                        }
                        this.Dispose__Instance__(ref m_datumForm);
                    }
                }
            }
            public global::mibevex.datumForm m_datumForm;

            public global::mibevex.divideCirForm divideCirForm
            {
                [global::System.Diagnostics.DebuggerHidden()]
                get
                {
                    m_divideCirForm = Create__Instance__(m_divideCirForm);
                    return m_divideCirForm;
                }
                [global::System.Diagnostics.DebuggerHidden()]
                set
                {
                    if ((value != m_divideCirForm))
                    {
                        if ((value != null))
                        {
                            throw new global::System.ArgumentException("Property can only be set to Nothing");
                        }
                        this.Dispose__Instance__(ref m_divideCirForm);
                    }
                }
            }
            public global::mibevex.divideCirForm m_divideCirForm;

            public global::mibevex.DrawsForm DrawsForm
            {
                [global::System.Diagnostics.DebuggerHidden()]
                get
                {
                    m_DrawsForm = Create__Instance__(m_DrawsForm);
                    return m_DrawsForm;
                }
                [global::System.Diagnostics.DebuggerHidden()]
                set
                {
                    if ((value != m_DrawsForm))
                    {
                        if ((value != null))
                        {
                            throw new global::System.ArgumentException("Property can only be set to Nothing");
                        }
                        this.Dispose__Instance__(ref m_DrawsForm);
                    }
                }
            }
            public global::mibevex.DrawsForm m_DrawsForm;

            public global::mibevex.fellowForm fellowForm
            {
                [global::System.Diagnostics.DebuggerHidden()]
                get
                {
                    m_fellowForm = Create__Instance__(m_fellowForm);
                    return m_fellowForm;
                }
                [global::System.Diagnostics.DebuggerHidden()]
                set
                {
                    if ((value != m_fellowForm))
                    {
                        if ((value != null))
                        {
                            throw new global::System.ArgumentException("Property can only be set to Nothing");
                        }
                        this.Dispose__Instance__(ref m_fellowForm);
                    }
                }
            }
            public global::mibevex.fellowForm m_fellowForm;


            public global::mibevex.flangeForm flangeForm
            {
                [global::System.Diagnostics.DebuggerHidden()]
                get
                {
                    m_flangeForm = Create__Instance__(m_flangeForm);
                    return m_flangeForm;
                }
                [global::System.Diagnostics.DebuggerHidden()]
                set
                {
                    if ((value != m_flangeForm))
                    {
                        if ((value != null))
                        {
                            throw new global::System.ArgumentException("Property can only be set to Nothing");
                        }
                        this.Dispose__Instance__(ref m_flangeForm);
                    }
                }
            }
            public global::mibevex.flangeForm m_flangeForm;

            public global::mibevex.flowerForm flowerForm
            {
                [global::System.Diagnostics.DebuggerHidden()]
                get
                {
                    m_flowerForm = Create__Instance__(m_flowerForm);
                    return m_flowerForm;
                }
                [global::System.Diagnostics.DebuggerHidden()]
                set
                {
                    if ((value != m_flowerForm))
                    {
                        if ((value != null))
                        {
                            throw new global::System.ArgumentException("Property can only be set to Nothing");
                        }
                        this.Dispose__Instance__(ref m_flowerForm);
                    }
                }
            }
            public global::mibevex.flowerForm m_flowerForm;

            public global::mibevex.jpgWHForm jpgWHForm
            {
                [global::System.Diagnostics.DebuggerHidden()]
                get
                {
                    m_jpgWHForm = Create__Instance__(m_jpgWHForm);
                    return m_jpgWHForm;
                }
                [global::System.Diagnostics.DebuggerHidden()]
                set
                {
                    if ((value != m_jpgWHForm))
                    {
                        if ((value != null))
                        {
                            throw new global::System.ArgumentException("Property can only be set to Nothing");
                        }
                        this.Dispose__Instance__(ref m_jpgWHForm);
                    }
                }
            }
            public global::mibevex.jpgWHForm m_jpgWHForm;

            public global::mibevex.listprintForm listprintForm
            {
                [global::System.Diagnostics.DebuggerHidden()]
                get
                {
                    m_listprintForm = Create__Instance__(m_listprintForm);
                    return m_listprintForm;
                }
                [global::System.Diagnostics.DebuggerHidden()]
                set
                {
                    if ((value != m_listprintForm))
                    {
                        if ((value != null))
                        {
                            throw new global::System.ArgumentException("Property can only be set to Nothing");
                        }
                        this.Dispose__Instance__(ref m_listprintForm);
                    }
                }
            }
            public global::mibevex.listprintForm m_listprintForm;

            public global::mibevex.loginForm loginForm
            {
                [global::System.Diagnostics.DebuggerHidden()]
                get
                {
                    m_loginForm = Create__Instance__(m_loginForm);
                    return m_loginForm;
                }
                [global::System.Diagnostics.DebuggerHidden()]
                set
                {
                    if ((value != m_loginForm))
                    {
                        if ((value != null))
                        {
                            throw new global::System.ArgumentException("Property can only be set to Nothing");
                        }
                        this.Dispose__Instance__(ref m_loginForm);
                    }
                }
            }
            public global::mibevex.loginForm m_loginForm;

            public global::mibevex.mainForm mainForm
            {
                [global::System.Diagnostics.DebuggerHidden()]
                get
                {
                    m_mainForm = Create__Instance__(m_mainForm);
                    return m_mainForm;
                }
                [global::System.Diagnostics.DebuggerHidden()]
                set
                {
                    if ((value != m_mainForm))
                    {
                        if ((value != null))
                        {
                            throw new global::System.ArgumentException("Property can only be set to Nothing");
                        }
                        this.Dispose__Instance__(ref m_mainForm);
                    }
                }
            }
            public global::mibevex.mainForm m_mainForm;

            public global::mibevex.metalratioForm metalratioForm
            {
                [global::System.Diagnostics.DebuggerHidden()]
                get
                {
                    m_metalratioForm = Create__Instance__(m_metalratioForm);
                    return m_metalratioForm;
                }
                [global::System.Diagnostics.DebuggerHidden()]
                set
                {
                    if ((value != m_metalratioForm))
                    {
                        if ((value != null))
                        {
                            throw new global::System.ArgumentException("Property can only be set to Nothing");
                        }
                        this.Dispose__Instance__(ref m_metalratioForm);
                    }
                }
            }
            public global::mibevex.metalratioForm m_metalratioForm;

            public global::mibevex.newplanForm newplanForm
            {
                [global::System.Diagnostics.DebuggerHidden()]
                get
                {
                    m_newplanForm = Create__Instance__(m_newplanForm);
                    return m_newplanForm;
                }
                [global::System.Diagnostics.DebuggerHidden()]
                set
                {
                    if ((value != m_newplanForm))
                    {
                        if ((value != null))
                        {
                            throw new global::System.ArgumentException("Property can only be set to Nothing");
                        }
                        this.Dispose__Instance__(ref m_newplanForm);
                    }
                }
            }
            public global::mibevex.newplanForm m_newplanForm;

            public global::mibevex.noinfoDrawsForm noinfoDrawsForm
            {
                [global::System.Diagnostics.DebuggerHidden()]
                get
                {
                    m_noinfoDrawsForm = Create__Instance__(m_noinfoDrawsForm);
                    return m_noinfoDrawsForm;
                }
                [global::System.Diagnostics.DebuggerHidden()]
                set
                {
                    if ((value != m_noinfoDrawsForm))
                    {
                        if ((value != null))
                        {
                            throw new global::System.ArgumentException("Property can only be set to Nothing");
                        }
                        this.Dispose__Instance__(ref m_noinfoDrawsForm);
                    }
                }
            }
            public global::mibevex.noinfoDrawsForm m_noinfoDrawsForm;

            public global::mibevex.oaForm oaForm
            {
                [global::System.Diagnostics.DebuggerHidden()]
                get
                {
                    m_oaForm = Create__Instance__(m_oaForm);
                    return m_oaForm;
                }
                [global::System.Diagnostics.DebuggerHidden()]
                set
                {
                    if ((value != m_oaForm))
                    {
                        if ((value != null))
                        {
                            throw new global::System.ArgumentException("Property can only be set to Nothing");
                        }
                        this.Dispose__Instance__(ref m_oaForm);
                    }
                }
            }
            public global::mibevex.oaForm m_oaForm;

            public global::mibevex.partcountsForm partcountsForm
            {
                [global::System.Diagnostics.DebuggerHidden()]
                get
                {
                    m_partcountsForm = Create__Instance__(m_partcountsForm);
                    return m_partcountsForm;
                }
                [global::System.Diagnostics.DebuggerHidden()]
                set
                {
                    if ((value != m_partcountsForm))
                    {
                        if ((value != null))
                        {
                            throw new global::System.ArgumentException("Property can only be set to Nothing");
                        }
                        this.Dispose__Instance__(ref m_partcountsForm);
                    }
                }
            }
            public global::mibevex.partcountsForm m_partcountsForm;

            public global::mibevex.partsPlanForm partsPlanForm
            {
                [global::System.Diagnostics.DebuggerHidden()]
                get
                {
                    m_partsPlanForm = Create__Instance__(m_partsPlanForm);
                    return m_partsPlanForm;
                }
                [global::System.Diagnostics.DebuggerHidden()]
                set
                {
                    if ((value != m_partsPlanForm))
                    {
                        if ((value != null))
                        {
                            throw new global::System.ArgumentException("Property can only be set to Nothing");
                        }
                        this.Dispose__Instance__(ref m_partsPlanForm);
                    }
                }
            }
            public global::mibevex.partsPlanForm m_partsPlanForm;


            public global::mibevex.PrecisionForm PrecisionForm
            {
                [global::System.Diagnostics.DebuggerHidden()]
                get
                {
                    m_PrecisionForm = Create__Instance__(m_PrecisionForm);
                    return m_PrecisionForm;
                }
                [global::System.Diagnostics.DebuggerHidden()]
                set
                {
                    if ((value != m_PrecisionForm))
                    {
                        if ((value != null))
                        {
                            throw new global::System.ArgumentException("Property can only be set to Nothing");
                        }
                        this.Dispose__Instance__(ref m_PrecisionForm);
                    }
                }
            }
            public global::mibevex.PrecisionForm m_PrecisionForm;

            public global::mibevex.printDrawForm printDrawForm
            {
                [global::System.Diagnostics.DebuggerHidden()]
                get
                {
                    m_printDrawForm = Create__Instance__(m_printDrawForm);
                    return m_printDrawForm;
                }
                [global::System.Diagnostics.DebuggerHidden()]
                set
                {
                    if ((value != m_printDrawForm))
                    {
                        if ((value != null))
                        {
                            throw new global::System.ArgumentException("Property can only be set to Nothing");
                        }
                        this.Dispose__Instance__(ref m_printDrawForm);
                    }
                }
            }
            public global::mibevex.printDrawForm m_printDrawForm;

            public global::mibevex.printfcDrawForm printfcDrawForm
            {
                [global::System.Diagnostics.DebuggerHidden()]
                get
                {
                    m_printfcDrawForm = Create__Instance__(m_printfcDrawForm);
                    return m_printfcDrawForm;
                }
                [global::System.Diagnostics.DebuggerHidden()]
                set
                {
                    if ((value != m_printfcDrawForm))
                    {
                        if ((value != null))
                        {
                            throw new global::System.ArgumentException("Property can only be set to Nothing");
                        }
                        this.Dispose__Instance__(ref m_printfcDrawForm);
                    }
                }
            }
            public global::mibevex.printfcDrawForm m_printfcDrawForm;

            public global::mibevex.productsForm productsForm
            {
                [global::System.Diagnostics.DebuggerHidden()]
                get
                {
                    m_productsForm = Create__Instance__(m_productsForm);
                    return m_productsForm;
                }
                [global::System.Diagnostics.DebuggerHidden()]
                set
                {
                    if ((value != m_productsForm))
                    {
                        if ((value != null))
                        {
                            throw new global::System.ArgumentException("Property can only be set to Nothing");
                        }
                        this.Dispose__Instance__(ref m_productsForm);
                    }
                }
            }
            public global::mibevex.productsForm m_productsForm;

            public global::mibevex.rectcontiForm rectcontiForm
            {
                [global::System.Diagnostics.DebuggerHidden()]
                get
                {
                    m_rectcontiForm = Create__Instance__(m_rectcontiForm);
                    return m_rectcontiForm;
                }
                [global::System.Diagnostics.DebuggerHidden()]
                set
                {
                    if ((value != m_rectcontiForm))
                    {
                        if ((value != null))
                        {
                            throw new global::System.ArgumentException("Property can only be set to Nothing");
                        }
                        this.Dispose__Instance__(ref m_rectcontiForm);
                    }
                }
            }
            public global::mibevex.rectcontiForm m_rectcontiForm;

            public global::mibevex.remnantForm remnantForm
            {
                [global::System.Diagnostics.DebuggerHidden()]
                get
                {
                    m_remnantForm = Create__Instance__(m_remnantForm);
                    return m_remnantForm;
                }
                [global::System.Diagnostics.DebuggerHidden()]
                set
                {
                    if ((value != m_remnantForm))
                    {
                        if ((value != null))
                        {
                            throw new global::System.ArgumentException("Property can only be set to Nothing");
                        }
                        this.Dispose__Instance__(ref m_remnantForm);
                    }
                }
            }
            public global::mibevex.remnantForm m_remnantForm;

            public global::mibevex.returnForm returnForm
            {
                [global::System.Diagnostics.DebuggerHidden()]
                get
                {
                    m_returnForm = Create__Instance__(m_returnForm);
                    return m_returnForm;
                }
                [global::System.Diagnostics.DebuggerHidden()]
                set
                {
                    if ((value != m_returnForm))
                    {
                        if ((value != null))
                        {
                            throw new global::System.ArgumentException("Property can only be set to Nothing");
                        }
                        this.Dispose__Instance__(ref m_returnForm);
                    }
                }
            }
            public global::mibevex.returnForm m_returnForm;

            public global::mibevex.scoreForm scoreForm
            {
                [global::System.Diagnostics.DebuggerHidden()]
                get
                {
                    m_scoreForm = Create__Instance__(m_scoreForm);
                    return m_scoreForm;
                }
                [global::System.Diagnostics.DebuggerHidden()]
                set
                {
                    if ((value != m_scoreForm))
                    {
                        if ((value != null))
                        {
                            throw new global::System.ArgumentException("Property can only be set to Nothing");
                        }
                        this.Dispose__Instance__(ref m_scoreForm);
                    }
                }
            }
            public global::mibevex.scoreForm m_scoreForm;

            public global::mibevex.transprogram transprogram
            {
                [global::System.Diagnostics.DebuggerHidden()]
                get
                {
                    m_transprogram = Create__Instance__(m_transprogram);
                    return m_transprogram;
                }
                [global::System.Diagnostics.DebuggerHidden()]
                set
                {
                    if ((value != m_transprogram))
                    {
                        if ((value != null))
                        {
                            throw new global::System.ArgumentException("Property can only be set to Nothing");
                        }
                        this.Dispose__Instance__(ref m_transprogram);
                    }
                }
            }
            public global::mibevex.transprogram m_transprogram;

            public global::mibevex.uploadfileForm uploadfileForm
            {
                [global::System.Diagnostics.DebuggerHidden()]
                get
                {
                    m_uploadfileForm = Create__Instance__(m_uploadfileForm);
                    return m_uploadfileForm;
                }
                [global::System.Diagnostics.DebuggerHidden()]
                set
                {
                    if ((value != m_uploadfileForm))
                    {
                        if ((value != null))
                        {
                            throw new global::System.ArgumentException("Property can only be set to Nothing");
                        }
                        this.Dispose__Instance__(ref m_uploadfileForm);
                    }
                }
            }
            public global::mibevex.uploadfileForm m_uploadfileForm;

            public global::mibevex.uploadparts uploadparts
            {
                [global::System.Diagnostics.DebuggerHidden()]
                get
                {
                    m_uploadparts = Create__Instance__(m_uploadparts);
                    return m_uploadparts;
                }
                [global::System.Diagnostics.DebuggerHidden()]
                set
                {
                    if ((value != m_uploadparts))
                    {
                        if ((value != null))
                        {
                            throw new global::System.ArgumentException("Property can only be set to Nothing");
                        }
                        this.Dispose__Instance__(ref m_uploadparts);
                    }
                }
            }
            public global::mibevex.uploadparts m_uploadparts;

        }

        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::Microsoft.VisualBasic.MyGroupCollection("System.Web.Services.Protocols.SoapHttpClientProtocol", "Create__Instance__", "Dispose__Instance__", "")]
        internal sealed class MyWebServices
        {
            [global::System.Diagnostics.DebuggerHidden()]
            private static T Create__Instance__<T>(T instance) where T : new()
            {
                if ((instance == null))
                {
                    return new T();
                }
                else
                {
                    return instance;
                }
            }

            [global::System.Diagnostics.DebuggerHidden()]
            private void Dispose__Instance__<T>(ref T instance)
            {
                instance = default(T);
            }

            [global::System.Diagnostics.DebuggerHidden()]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public MyWebServices()
            {
            }

            [global::System.Diagnostics.DebuggerHidden()]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public override bool Equals(global::System.Object o)
            {
                return base.Equals(o);
            }

            [global::System.Diagnostics.DebuggerHidden()]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public override int GetHashCode()
            {
                return base.GetHashCode();
            }

            [global::System.Diagnostics.DebuggerHidden()]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            internal new global::System.Type GetType()
            {
                return typeof(global::mibevex.My.MyProject.MyWebServices);
            }

            [global::System.Diagnostics.DebuggerHidden()]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public override string ToString()
            {
                return base.ToString();
            }
        }

        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.Runtime.InteropServices.ComVisible(false)]
        internal sealed class ThreadSafeObjectProvider<T> where T : new()
        {
            internal T GetInstance
            {
                [global::System.Diagnostics.DebuggerHidden()]
                get
                {
                    if ((m_ThreadStaticValue == null))
                    {
                        m_ThreadStaticValue = new T();
                    }
                    return m_ThreadStaticValue;
                }
            }

            [global::System.Diagnostics.DebuggerHidden()]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public ThreadSafeObjectProvider()
            {
            }

            [global::System.ThreadStatic()]
            private static T m_ThreadStaticValue;
        }
    }
}

namespace mibevex.My
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("MyTemplate", "8.0.0.0")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
    internal class MyComputer : global::Microsoft.VisualBasic.Devices.Computer
    {
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.Diagnostics.DebuggerHidden()]
        public MyComputer()
            : base()
        {
        }
    }
}
