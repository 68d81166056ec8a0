/*
 * Wraps one hidden Microsoft Access instance, driven through the Office interop assemblies, for
 * opening a database and its forms, reports and modules. The constructor starts Access, and each
 * later call goes through the cached Access object or its cached DoCmd. Access failures are caught
 * as COMException and matched on ErrorCode: some become CompareTool exceptions, some become a
 * false return, and any other error passes through unchanged. Dispose closes the VBA editor
 * window, quits Access and releases the COM objects. The expected order is construct,
 * OpenCurrentDatabase, open and close objects, CloseCurrentDatabase, then Dispose.
 */
using System;
using System.Runtime.InteropServices;
using System.IO;
using CompareTool.Exceptions;
using System.Linq;
using System.Collections.Generic;
using Microsoft.Office.Interop.Access;
using Microsoft.Vbe.Interop;
using Window = Microsoft.Vbe.Interop.Window;
using Module = Microsoft.Office.Interop.Access.Module;

namespace CompareTool.Access
{
    public class Application : IDisposable
    {
        /// <summary>
        /// These HRESULT values are only compared with COMException.ErrorCode in the exception
        /// filters below.
        /// </summary>
        private const int InterfaceNotRegistered = -2147221163;
        private const int AccessError7866 = -2146820422;
        private const int AccessError7867 = -2146820421;
        private const int AccessError2467 = -2146825821;
        private const int AccessError2753 = -2146825535;
        private const int AccessError7784 = -2146820504;
        private const int AccessError2455 = -2146825833;
        private const int AccessError13193 = -2146815095;
        private const int AccessError2102 = -2146826186;
        private const int AccessError2103 = -2146826185;
        private const int AccessError2516 = -2146825772;

        /// <summary>
        /// Both lock objects are static, so Dispose and the database open step run one at a time
        /// across every instance in the process, not just per instance.
        /// </summary>
        private static object disposeLockObject = new object();
        private static object openLockObject = new object();
        private bool disposed = false;
        /// <summary>
        /// Set by the constructor and set to null only by Dispose. Every member except Dispose uses
        /// it without a null check, so those members need an instance that has not been disposed.
        /// </summary>
        private volatile Microsoft.Office.Interop.Access.Application PiaApplication = null;
        /// <summary>
        /// Becomes true only after OpenCurrentDatabase succeeds. CloseCurrentDatabase and Quit set
        /// it back to false.
        /// </summary>
        public bool IsOpened { get; private set; }
        private DoCmd _doCmd;
        /// <summary>
        /// These properties read from the live Access object on every access. They are not
        /// snapshots.
        /// </summary>
        public _CurrentProject CurrentProject => PiaApplication.CurrentProject;
        public Forms Forms => PiaApplication.Forms;
        public Reports Reports => PiaApplication.Reports;
        public Modules Modules => PiaApplication.Modules;
        public string FileName { get; private set; }

        /// <summary>
        /// A COM "interface not registered" error or a FileNotFoundException is reported as Office
        /// not installed. An InvalidCastException is reported as VBA not installed.
        /// </summary>
        public Application()
        {
            try
            {
                PiaApplication = new Microsoft.Office.Interop.Access.ApplicationClass();
                VBE vbe = PiaApplication.VBE;
                if (vbe != null)
                {
                    Window window = vbe.MainWindow;
                    // Moves the VBA editor's main window to the top-left corner and shrinks it to
                    // 100 by 100 before Access is hidden.
                    window.Width = 100;
                    window.Top = 0;
                    window.Left = 0;
                    window.Height = 100;
                }
                PiaApplication.Visible = false;
                // Cached once. Every Open and Close helper uses it, and Dispose releases it.
                _doCmd = PiaApplication.DoCmd;
            }
            catch (COMException e) when (e.ErrorCode == InterfaceNotRegistered)
            {
                throw new CompareTool.Exceptions.EnvironmentException(EnvironmentException.OfficeType.NotInstalled);
            }
            catch (FileNotFoundException)
            {
                throw new CompareTool.Exceptions.EnvironmentException(EnvironmentException.OfficeType.NotInstalled);
            }
            catch (InvalidCastException)
            {
                throw new CompareTool.Exceptions.EnvironmentException(EnvironmentException.OfficeType.NotInstallVba);
            }
        }

        /// <summary>
        /// The finalizer runs the same cleanup as Dispose; the disposing argument is not read
        /// anywhere.
        /// </summary>
        ~Application()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected void Dispose(bool disposing)
        {
            // The lock and the disposed flag make a second Dispose call, or a finalizer run after
            // Dispose, do nothing.
            lock (disposeLockObject)
            {
                if (!disposed)
                {
                    if (PiaApplication != null)
                    {
                        VBE vbeApp = null;
                        Window window = null;
                        // Any error while reaching or closing the VBA editor is ignored, so
                        // cleanup still goes on to release DoCmd and quit Access.
                        try
                        {
                            vbeApp = PiaApplication.VBE;
                            if (vbeApp != null)
                            {
                                window = vbeApp.MainWindow;
                                // ウィンドウが存在する場合のみClose
                                if (window != null)
                                {
                                    try
                                    {
                                        window.Close();
                                    }
                                    catch { }
                                }
                            }
                        }
                        catch { /* VBE自体がない場合等は無視 */ }
                        finally
                        {
                            if (window != null && Marshal.IsComObject(window)) Marshal.FinalReleaseComObject(window);
                            if (vbeApp != null && Marshal.IsComObject(vbeApp)) Marshal.FinalReleaseComObject(vbeApp);
                        }

                        // DoCmd is released before Quit is called.
                        if (_doCmd != null && Marshal.IsComObject(_doCmd)) Marshal.FinalReleaseComObject(_doCmd);
                        // Errors from Quit are ignored. The finally block then always releases the
                        // Access object and sets the field to null.
                        try
                        {
                            Quit(AcQuitOption.acQuitSaveAll);
                        }
                        catch
                        { }
                        finally
                        {
                            if (Marshal.IsComObject(PiaApplication)) Marshal.FinalReleaseComObject(PiaApplication);
                            PiaApplication = null;
                        }
                    }
                    disposed = true;
                }
            }
        }

        /// <summary>
        /// FileName and IsOpened change only after Access opens the file. Both listed error codes
        /// become FileNotOpenException, which carries the path and the COM message.
        /// </summary>
        public void OpenCurrentDatabase(string filepath,bool Exclusive = false,string bstrPassword = "")
        {
            try
            {
                //直接Aceを使用してデータベースを開くと高負荷処理において高確率でブロックになる
                //そのため、仕方なくロックオブジェクトを用いてAceアクセスを直列に行う仕様となっている
                //不本意だが仕方なし・・・
                lock (openLockObject)
                {
                    // Only this call and the Visible reset run under the shared lock. The property
                    // updates after them do not.
                    PiaApplication.OpenCurrentDatabase(filepath, Exclusive, bstrPassword);
                    //ここでVisiblityをTrueにするとVBAが開くのでFalseにする。
                    PiaApplication.Visible = false;
                }
                FileName = filepath;
                IsOpened = true;
            }
            catch (COMException e) when (e.ErrorCode == AccessError7866)
            {
                throw new FileNotOpenException(null, filepath, e.Message);
            }
            catch (COMException e) when (e.ErrorCode == AccessError7867)
            {
                throw new FileNotOpenException(null, filepath, e.Message);
            }
        }

        /// <summary>
        /// A close with no database open is treated as success. Any other COM error is rethrown.
        /// </summary>
        public void CloseCurrentDatabase()
        {
            try
            {
                PiaApplication.CloseCurrentDatabase();
            }
            catch (COMException e) when (e.ErrorCode == AccessError2467)
            {
                //DB未オープンはヨシ
            }
            finally
            {
                // Runs in finally, so IsOpened becomes false even when the close throws.
                IsOpened = false;
            }
        }

        /// <summary>
        /// Quit only ends the Access session. The COM references stay held until Dispose.
        /// </summary>
        public void Quit(AcQuitOption Option = AcQuitOption.acQuitSaveAll)
        {
            PiaApplication.Quit(Option);
            IsOpened = false;
        }

        /// <summary>
        /// Opens the form in design view. It returns true on success. Three known error codes
        /// return false, two become exceptions, and any other COM error propagates.
        /// </summary>
        public bool OpenForm(string formName)
        {
            try
            {
                _doCmd.OpenForm(formName, AcFormView.acDesign, Type.Missing, Type.Missing,
                    AcFormOpenDataMode.acFormPropertySettings, AcWindowMode.acWindowNormal, Type.Missing);
                return true;
            }
            catch (COMException e) when (e.ErrorCode == AccessError2753)
            {
                //親クラスのLoadイベントに対象のフォームを開く処理が記載されている場合にこのExceptionが発生する。
                return false;
            }
            catch (COMException e) when (e.ErrorCode == AccessError7784)
            {
                //対象のフォームが既にオープンしている場合にこのExceptionが発生する。
                return false;
            }
            catch (COMException e) when (e.ErrorCode == AccessError2455)
            {
                // Handled the same way as the two cases above: the caller gets false instead of an
                // exception.
                return false;
            }
            catch(COMException e) when (e.ErrorCode == AccessError13193)
            {
                // FileName is the path saved by the last successful OpenCurrentDatabase.
                throw new SecurityException(null,FileName,formName);
            }
            catch(COMException e) when (e.ErrorCode == AccessError2102)
            {
                //フォーム名が大文字小文字違いで指定されているとこのExceptionが発生する。
                throw new ObjectNotOpenException(null, FileName, formName, e.Message);
            }
        }

        /// <summary>
        /// Closes with acSaveNo, so changes to a form opened in design view are discarded.
        /// </summary>
        public void CloseForm(string name)
        {
            _doCmd.Close(AcObjectType.acForm, name, AcCloseSave.acSaveNo);
        }

        /// <summary>
        /// Follows the same pattern as OpenForm, in report design view. There is no false return
        /// for AccessError2455 here, and AccessError2103 replaces AccessError2102 as the error that
        /// becomes ObjectNotOpenException.
        /// </summary>
        public bool OpenReport(string name)
        {
            try
            {
                _doCmd.OpenReport(name, AcView.acViewDesign, Type.Missing, Type.Missing, AcWindowMode.acWindowNormal, Type.Missing);
                return true;
            }
            catch (COMException e) when (e.ErrorCode == AccessError2753)
            {
                //親クラスのLoadイベントに対象のフォームを開く処理が記載されている場合にこのExceptionが発生する。
                return false;
            }
            catch (COMException e) when (e.ErrorCode == AccessError7784)
            {
                //対象のフォームが既にオープンしている場合にこのExceptionが発生する。
                return false;
            }
            catch(COMException e) when (e.ErrorCode == AccessError13193)
            {
                throw new SecurityException(null, FileName,name);
            }
            catch(COMException e) when (e.ErrorCode == AccessError2103)
            {
                throw new ObjectNotOpenException(null, FileName, name, e.Message);
            }
        }

        /// <summary>
        /// Discards any changes to the report when it closes.
        /// </summary>
        public void CloseReport(string name)
        {
            _doCmd.Close(AcObjectType.acReport, name, AcCloseSave.acSaveNo);
        }

        /// <summary>
        /// Returns the Name of each item in Access's Modules collection. The default string
        /// comparer makes the set case-sensitive and removes duplicate names.
        /// </summary>
        public HashSet<string> GetOpenedModules()
        {
            Modules modules = null;
            try
            {
                //vbext_ComponentTypeの取得が不要なのでCurrentDbではなくModulesを取得する方式とする。
                modules = PiaApplication.Modules;
                return modules.Cast<Module>().Select(m => m.Name).ToHashSet();
            }
            finally
            {
                //COM解放用
                if(modules != null)
                {
                    // The finally block releases the collection even if enumeration throws, and it
                    // also runs after the return value is built.
                    if (Marshal.IsComObject(modules)) Marshal.ReleaseComObject(modules);
                    modules = null;
                }
            }
        }

        /// <summary>
        /// Only AccessError2516 becomes ObjectNotOpenException. Any other COM error propagates
        /// unchanged.
        /// </summary>
        public void OpenModule(string name)
        {
            try
            {
                _doCmd.OpenModule(name);
            }
            catch (COMException e) when (e.ErrorCode == AccessError2516)
            {
                throw new ObjectNotOpenException(null, FileName, name, e.Message);
            }
        }

        public void CloseModule(string name)
        {
            // Closes with acSaveNo, so edits made to the module are not kept.
            _doCmd.Close(AcObjectType.acModule, name, AcCloseSave.acSaveNo);
        }

        /// <summary>
        /// Hides the editor's main window without closing it. Dispose closes it later.
        /// </summary>
        public void CloseVBE()
        {
            PiaApplication.VBE.MainWindow.Visible = false;
        }
    }
}
