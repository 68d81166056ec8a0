/*
 * Holds one Access database's analysis results (form and report designs, their VBA modules,
 * standard and class modules) and produces them by driving Access over COM. CopyToTempAsync must
 * run before AnalyzeAsync, because AnalyzeAsync opens CacheFileName, which the constructor leaves
 * null. AnalyzeAsync lists object names, checks the licence limit, then passes forms and reports
 * through the generic AnalyzeObject and modules through AnalyzeModules, reporting progress per
 * file number throughout. Dispose deletes the temporary copy, and the DataContract attributes
 * serialise the original name, target and result lists but not the cache path.
 */
using CompareTool.Access;
using CompareTool.Classes;
using CompareTool.Exceptions;
using CompareTool.Progress;
using CompareTool.Properties;
using CompareTool.Target;
using Microsoft.Office.Interop.Access;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Threading;
using System.Threading.Tasks;

namespace CompareTool.Model;

[DataContract]
public class AccessFile : IDisposable
{
    #region 定数

    private const int MaxModules_At_InValidLicense = 2;
    /// <summary>
    /// Name of the subfolder under the system temp path that GetFileTempPath creates and
    /// DeleteFileTempFolder removes; every cache copy made by CopyToTempAsync lands here.
    /// </summary>
    private const string FileTempFolderName = "CAAccessCompare2";

    #endregion 定数

    #region フィールド

    private ILogger log;
    private bool disposedValue;

    #endregion フィールド

    #region プロパティ

    /// <summary>
    /// Path of the temporary copy that Access actually opens; set by CopyToTempAsync, excluded from
    /// serialisation, and deleted by Dispose.
    /// </summary>
    [IgnoreDataMember]
    public string CacheFileName { get; set; }
    [DataMember]
    public string OriginalFileName { get; set; }
    [DataMember]
    public Target.Target Target { get; set; }

    [DataMember]
    public List<Form> Forms { get; set; }

    [DataMember]
    public List<Report> Reports { get; set; }

    [DataMember]
    public List<FormModule> FormModules { get; set; }

    [DataMember]
    public List<ReportModule> ReportModules { get; set; }

    /// <summary>
    /// These two are public fields rather than properties, but DataMember serialises them the same
    /// way as the lists above.
    /// </summary>
    [DataMember] public List<StandardModule> StandardModules;
    [DataMember] public List<ClassModule> ClassModules;

    [DataMember]
    public bool IsMaxModules_At_InValidLicense { get; set; }

    #endregion プロパティ

    #region コンストラクタ

    /// <summary>
    /// Every result list starts empty, so the Clear methods and serialisation never meet a null
    /// list, and selections skipped by AnalyzeAsync stay empty.
    /// </summary>
    public AccessFile(string originalFileName) 
    {
        log = DiManager.GetRequiredService<ILogger>(); 
        Forms = [];
        Reports = [];
        FormModules = [];
        ReportModules = [];
        StandardModules = [];
        ClassModules = [];
        OriginalFileName = originalFileName;
        CacheFileName = null;
    }

    #endregion コンストラクタ

    #region デストラクタ

    /// <summary>
    /// Only the managed path does work: it deletes the cache copy once, and disposedValue makes
    /// later calls do nothing.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
        if (disposedValue) return;
        if (disposing)
        {
            if (CacheFileName != null)
            {
                // Any exception from the delete is swallowed so that Dispose never throws; the
                // copy is then left in the temp folder for DeleteFileTempFolder.
                try
                {
                    File.Delete(CacheFileName);
                }
                catch
                {
                }
            }
        }
        disposedValue = true;
    }

    public void Dispose()
    {
        Dispose(disposing: true);
        GC.SuppressFinalize(this);
    }

    #endregion デストラクタ

    #region メソッド

    /// <summary>
    /// Each Target flag picks a part to analyse, and only those parts replace their lists;
    /// unselected parts keep whatever they held before. The Access application is disposed by the
    /// using declaration after the finally block has closed the database and released the project.
    /// </summary>
    public async Task AnalyzeAsync(int fileNo, Target.Target target, IProgress<ReportProgressValue> progress, CancellationToken token)
    {
        // One Reflect instance for forms and one for reports, each shared by every parallel item
        // of that kind.
        Reflect reflectForm = new();
        Reflect reflectReport = new();

        Target = target;

        using Access.Application app = new();
        progress.Report(new ReportProgressValue(fileNo, "Accessファイルオープン中..."));
        // The temporary copy is opened rather than OriginalFileName, so the user's file is never
        // opened by Access here.
        app.OpenCurrentDatabase(CacheFileName, false);
        _CurrentProject proj = null;
        try
        {
            proj = app.CurrentProject;
            progress.Report(new ReportProgressValue(fileNo, "Accessファイル解析中..."));
            var (formNames, reportNames, moduleNames) = await GetAllObjectNames(fileNo, progress, proj);
            bool isMaxModules_At_InValidLicense = false;
            // Runs before any object is opened, so an oversized file fails fast. Example: with a
            // limit of 100, 60 forms, 30 reports and 10 modules give 100 and the call throws.
            CheckMaxObjectCount(fileNo, formNames.Count + reportNames.Count + moduleNames.Count);

            // フォーム解析
            if (Target.FormDesign || Target.FormVBA)
            {
                // Each item yields a tuple of design and module, either of which is null when its
                // flag is off; the tuple list is split into the two result lists below.
                var f = AnalyzeObject(fileNo, formNames, ReportProgressValue.ReportTargetTypeEnum.Form,
                    InitializeAction: () =>
                    {
                        // 開いているフォームを全部閉じる
                        // 閉じると一覧から外れるため、閉じる前の一覧の写しを回す
                        var openedForms = app.Forms.Cast<Microsoft.Office.Interop.Access.Form>().ToList();
                        foreach (Microsoft.Office.Interop.Access.Form form in openedForms)
                        {
                            app.CloseForm(form.Name);
                        }
                    },
                    OpenObjectFunc: objName => app.OpenForm(objName),
                    CloseObjectAction: objName => app.CloseForm(objName),
                    AnalyzeItemFunc: objName =>
                    {
                        Form formDesign = null;
                        FormModule formModule = null;

                        // The form and its module are COM objects fetched for this item only; the
                        // finally block releases them whether or not the models were built.
                        var form = app.Forms[objName];
                        var module = form.Module;
                        try
                        {
                            // Uses the captured target parameter, which is the same object just
                            // stored in Target.
                            if (target.FormDesign)
                                formDesign = new Form(form, token, reflectForm);
                            if (target.FormVBA)
                                formModule = new FormModule(module, form.Name, token);
                        }
                        catch (OutOfMemoryException)
                        {
                            // Out-of-memory while building the model, whether thrown directly or
                            // wrapped in an AggregateException, becomes an ObjectNotOpenException
                            // carrying the WebView2 error message resource, naming the form.
                            throw new ObjectNotOpenException(fileNo, "", form.Name, Resources.ErrorMsg_WebView2);
                        }
                        catch (AggregateException ag) when (ag.InnerExceptions.Any(e => e is OutOfMemoryException))
                        {
                            throw new ObjectNotOpenException(fileNo, "", form.Name, Resources.ErrorMsg_WebView2);
                        }
                        finally
                        {
                            if (form != null)
                                if (Marshal.IsComObject(form)) Marshal.ReleaseComObject(form);
                            if (module != null)
                                if (Marshal.IsComObject(module)) Marshal.ReleaseComObject(module);
                        }
                        return (formDesign, formModule);
                    },
                    progress, token);

                    // A list is replaced only when its flag is on, so null halves of the tuples
                    // never reach a list that was not requested.
                    if (Target.FormDesign)
                    Forms = f.Select(a => a.Item1).ToList();
                if (Target.FormVBA)
                    FormModules = f.Select(a => a.Item2).ToList();
            }

            // レポート解析
            if (Target.ReportDesign || Target.ReportVBA)
            {
                // Same flow as forms, with report collections and report open and close calls.
                var r = AnalyzeObject(fileNo, reportNames, ReportProgressValue.ReportTargetTypeEnum.Report,
                    InitializeAction: () =>
                    {
                        // 開いているレポートを全部閉じる
                        var openedReports = app.Reports.Cast<Microsoft.Office.Interop.Access.Report>().ToList();
                        foreach (Microsoft.Office.Interop.Access.Report report in openedReports)
                        {
                            app.CloseReport(report.Name);
                        }
                    },
                    OpenObjectFunc: objName => app.OpenReport(objName),
                    CloseObjectAction: objName => app.CloseReport(objName),
                    AnalyzeItemFunc: objName =>
                    {
                        Report reportDesign = null;
                        ReportModule reportModule = null;

                        // The report and its module are released in the finally block, mirroring
                        // the form case.
                        var report = app.Reports[objName];
                        var module = report.Module;
                        try
                        {
                            if (target.ReportDesign)
                                reportDesign = new Report(report, token, reflectReport);
                            if (target.ReportVBA)
                                reportModule = new ReportModule(module, report.Name, token);
                        }
                        catch (OutOfMemoryException)
                        {
                            throw new ObjectNotOpenException(fileNo, "", report.Name, Resources.ErrorMsg_WebView2);
                        }
                        catch (AggregateException ag) when (ag.InnerExceptions.Any(e => e is OutOfMemoryException))
                        {
                            throw new ObjectNotOpenException(fileNo, "", report.Name, Resources.ErrorMsg_WebView2);
                        }
                        finally
                        {
                            if (report != null)
                                if (Marshal.IsComObject(report)) Marshal.ReleaseComObject(report);
                            if (module != null)
                                if (Marshal.IsComObject(module)) Marshal.ReleaseComObject(module);
                        }
                        return (reportDesign, reportModule);
                    },
                    progress, token);

                // As with forms, each list is taken only when its own flag is on.
                if (Target.ReportDesign)
                    Reports = r.Select(a => a.Item1).ToList();
                if (Target.ReportVBA)
                    ReportModules = r.Select(a => a.Item2).ToList();
            }

            // Modules go through AnalyzeModules instead of AnalyzeObject because they are opened
            // in the VBA editor rather than one at a time.
            if (Target.StandardModule || Target.ClassModule)
            {
                // モジュール解析
                var (standardModules, classModules) = AnalyzeModules(fileNo, Target, app, moduleNames, progress, token);
                StandardModules = standardModules;
                ClassModules = classModules;
            }

            IsMaxModules_At_InValidLicense = isMaxModules_At_InValidLicense;
        }
        catch (COMException e)
        {
            // COM failures are both logged and written to the console, with the HRESULT, before
            // being rethrown unchanged.
            log.WriteLog(e, $"COMException: {e.Message}\nErrorCode={e.ErrorCode}", Logger.LogType.Error);
            Console.WriteLine($"COMException: {e.Message}\nErrorCode={e.ErrorCode}");
            throw;
        }
        catch (CompareToolException e)
        {
            log.WriteLog(e, $"CompareToolException FileNo={fileNo}: {e.Message}", Logger.LogType.Error);
            throw; // 呼び出し元で処理する
        }
        catch (AggregateException ag) when (ag.InnerExceptions.Any(e => e is OperationCanceledException))
        {
            // Cancellation that arrives wrapped in an AggregateException is rethrown without
            // logging.
            throw;
        }
        catch (Exception e)
        {
            // Any other failure is logged with the file number and rethrown.
            log.WriteLog(e, $"AnalyzeA` FileNo={fileNo}", Logger.LogType.Error);
            throw;
        }
        finally
        {
            // Accessファイルクローズ
            progress.Report(new ReportProgressValue(fileNo, "Accessファイルクローズ中..."));
            try
            {
                // A COM error while closing is ignored so that the project is still released and
                // the exception already in flight is not replaced.
                app.CloseCurrentDatabase();
            }
            catch (COMException)
            {
            }
            if (proj != null)
            {
                // proj may still be null if OpenCurrentDatabase or the CurrentProject call failed;
                // only a real COM object is released.
                if (Marshal.IsComObject(proj)) Marshal.ReleaseComObject(proj);
                proj = null;
            }
        }
    }

    /// <summary>
    /// A maximum of int.MaxValue means no limit. Otherwise reaching the maximum, not just exceeding
    /// it, throws; for example, a limit of 50 with 50 objects throws.
    /// </summary>
    public void CheckMaxObjectCount(int fileNo, int objectCount)
    {
        var license = DiManager.GetRequiredService<License>();
        // GetMaxObjectCount is called twice; both results feed the same check.
        if (license.GetMaxObjectCount() < int.MaxValue && objectCount >= license.GetMaxObjectCount())
        {
            // 限度個数に達している場合は、例外
            throw new OverMaxObjectCountException(fileNo, OriginalFileName);
        }
    }

    /// <summary>
    /// Returns form, report and module names in that order. Each GetObjects call also reports that
    /// category's total to the progress sink, and every catch logs the failure and rethrows it.
    /// </summary>
    private async Task<(List<string>, List<string>, List<string>)> GetAllObjectNames(int fileNo, IProgress<ReportProgressValue> progress, _CurrentProject proj)
    {
        bool exceptionFlag = false;
        Exception exception = null;

        List<string> formNames = new();
        List<string> reportNames = new();
        try
        {
            formNames = GetObjects(fileNo, proj.AllForms, ReportProgressValue.ReportTargetTypeEnum.Form, progress);
            reportNames = GetObjects(fileNo, proj.AllReports, ReportProgressValue.ReportTargetTypeEnum.Report, progress);
        }
        catch (COMException e)
        {
            exceptionFlag = true;
            exception = e;
            log.WriteLog(e, $"proj.AllForms/AllReports COMExceptionErrorCode={e.ErrorCode}", Logger.LogType.Error);
            Console.WriteLine(e.Message);
            throw;
        }
        catch (Exception e)
        {
            exceptionFlag = true;
            exception = e;
            log.WriteLog(e, $"proj.AllForms/AllReports Error", Logger.LogType.Error);
            Console.WriteLine(e.Message);
            throw;
        }

        // この処理はバックグラウンドで行うとエラー（フリーズ状態）が発生するため、UIスレッド上で実行する
        List<string> allModuleNames = [];
        try
        {
            allModuleNames = GetObjects(fileNo, proj.AllModules, ReportProgressValue.ReportTargetTypeEnum.Module, progress);
        }
        catch (COMException e)
        {
            exceptionFlag = true;
            exception = e;
            log.WriteLog(e, $"proj.AllModules COMExceptionErrorCode={e.ErrorCode}", Logger.LogType.Error);
            Console.WriteLine(e.Message);
            throw;
        }
        catch (Exception e)
        {
            exceptionFlag = true;
            exception = e;
            log.WriteLog(e, $"proj.AllModules Error", Logger.LogType.Error);
            Console.WriteLine(e.Message);
            throw;
        }

        if (exceptionFlag)
        {
            throw new AccessCompareToolException(fileNo, exception.Message, exception);
        }

        return (formNames, reportNames, allModuleNames);
    }

    /// <summary>
    /// Collects the name of every AccessObject in enumeration order, then reports the count as the
    /// progress maximum for targetType. The current values reported later by AnalyzeObject and
    /// AnalyzeModules count up toward this maximum.
    /// </summary>
    public List<string> GetObjects(int fileNo, AllObjects allObjects, ReportProgressValue.ReportTargetTypeEnum targetType, IProgress<ReportProgressValue> progress)
    {
        List<string> names = [];
        foreach (AccessObject ao in allObjects)
        {
            names.Add(ao.Name);
        }

        // 更新
        progress.Report(new ReportProgressValue(fileNo, ReportProgressValue.ReportTypeEnum.MaxValue, targetType, names.Count));

        return names;
    }

    /// <summary>
    /// Generic open, analyse and close loop shared by forms and reports. InitializeAction first
    /// closes everything already open. The names are then processed in parallel, and objects that
    /// fail to open or are password protected are collected and retried one by one afterwards. The
    /// returned list is in completion order, not the order of objectNames.
    /// </summary>
    public List<T> AnalyzeObject<T>(
        int fileNo,
        List<string> objectNames,
        ReportProgressValue.ReportTargetTypeEnum targetType,
        Action InitializeAction,
        Func<string, bool> OpenObjectFunc,
        Action<string> CloseObjectAction,
        Func<string, T> AnalyzeItemFunc,
        IProgress<ReportProgressValue> progress,
        CancellationToken token
        )
    {
        // A concurrent bag, because the parallel loop adds skipped names from several threads.
        ConcurrentBag<string> skippedObjects = new();

        // モジュール解析
        ConcurrentBag<T> result = new();
        // Shared completed-item counter, advanced only through Interlocked.Increment so that
        // parallel reports stay consistent. Example: with 10 names and 2 skipped, the parallel
        // pass reports up to 8 and the retries report 9 and 10.
        int index = 0;

        // 開いているオブジェクトを全部閉じる
        InitializeAction();
        try
        {
            // WithCancellation makes cancellation surface as an OperationCanceledException, which
            // is rethrown below without logging; other item failures are logged per object and
            // again by the outer catch.
            objectNames.AsParallel().WithCancellation(token).ForAll(
                objName =>
                {
                    try
                    {
                        // フォーム／レポートを開く
                        if (OpenObjectFunc(objName))
                        {
                            try
                            {
                                // 解析
                                result.Add(AnalyzeItemFunc(objName));
                            }
                            finally
                            {
                                // A failed close is ignored so that the analysed result is kept
                                // and progress still advances.
                                try
                                {
                                    CloseObjectAction(objName);
                                }
                                catch (Exception)
                                {
                                }
                                // 進捗状態を加算
                                progress.Report(new ReportProgressValue(fileNo, ReportProgressValue.ReportTypeEnum.CurrrentValue, targetType, Interlocked.Increment(ref index)));
                            }
                        }
                        else
                        {
                            // フォーム／レポートを開くことに失敗したオブジェクトは再度開く
                            // 理由は不明であるが、フォーム／レポートを開くことに失敗することがある
                            skippedObjects.Add(objName);
                        }
                    }
                    catch (SecurityException)
                    {
                        // パスワードで保護されたオブジェクトは、無視して処理を続行する
                        skippedObjects.Add(objName);
                        // 進捗状態はマルチスレッド実行のため、ここでは加算せず下で再度カウントする
                    }
                    catch (Exception e)
                    {
                        // The object name is logged here because the outer catch only sees the
                        // combined exception.
                        log.WriteLog(e, "AccessFile::AnalyzeObject::ForAllLoop Exception OBjectName=" + objName, Logger.LogType.Error);
                        throw;
                    }
                });
        }
        catch (OperationCanceledException)
        {
            throw;
        }
        catch (Exception e)
        {
            // Failures other than cancellation reach this catch after the per-object log above, so
            // each is logged twice.
            log.WriteLog(e, "AccessFile::AnalyzeObject::ForAll Exception", Logger.LogType.Error);
            throw;
        }

        // フォーム／レポートを開くことに失敗したオブジェクトは再度開く
        // 理由は不明であるが、フォーム／レポートを開くことに失敗することがある
        if (skippedObjects.Count > 0)
        {
            // The retry is sequential. A second failure to open aborts the whole analysis with
            // ObjectNotOpenException instead of queuing the object again. A password-protected
            // object is skipped again.
            foreach (string objName in skippedObjects)
            {
                // The retry loop is sequential and outside PLINQ, so cancellation has to be
                // checked explicitly on each pass.
                token.ThrowIfCancellationRequested();

                try
                {
                    // Unlike the parallel pass, a second open failure throws instead of being
                    // deferred again.
                    if (!OpenObjectFunc(objName))
                    {
                        throw new ObjectNotOpenException(fileNo, "", objName, "フォーム／レポートを開くことができませんでした。");
                    }
                }
                catch (SecurityException)
                {
                    // パスワードで保護されたオブジェクトは、無視して処理を続行する
                    continue;
                }
                // Reached only after a successful open, so the close in the finally block always
                // pairs with an open.
                try
                {
                    // 解析
                    result.Add(AnalyzeItemFunc(objName));
                }
                finally
                {
                    try
                    {
                        // Close failures are ignored here as well, keeping the result.
                        CloseObjectAction(objName);
                    }
                    catch (Exception)
                    {
                    }
                }
                // 進捗状態を加算
                progress.Report(new ReportProgressValue(fileNo, ReportProgressValue.ReportTypeEnum.CurrrentValue, targetType, Interlocked.Increment(ref index)));
            }
        }
        // 進捗を完了状態にしておく
        progress.Report(new ReportProgressValue(fileNo, ReportProgressValue.ReportTypeEnum.CurrrentValue, targetType, objectNames.Count));

        // List<T> に変換して返す
        return [.. result];
    }

    /// <summary>
    /// Opens every module that is not already open in the VBA editor, reading first the set of open
    /// ones so none is opened twice, then reads the modules in parallel. Each module's Type decides
    /// which bag it joins. Modules of another type, or of a kind that is not targeted, join neither
    /// bag but still advance progress.
    /// </summary>
    private (List<StandardModule>, List<ClassModule>) AnalyzeModules(int fileNo, Target.Target target, Access.Application app, List<string> moduleNames, IProgress<ReportProgressValue> progress, CancellationToken token)
    {
        ConcurrentBag<StandardModule> standardModules = new();
        ConcurrentBag<ClassModule> classModules = new();

        // モジュール解析
        int index = 0;

        HashSet<string> openedModuleNames = null;
        try
        {
            // GetOpenedModules returns the names already open, so only the missing ones are opened
            // before the parallel read.
            openedModuleNames = app.GetOpenedModules();
            foreach (var moduleName in moduleNames)
            {
                if (!openedModuleNames.Contains(moduleName))
                    app.OpenModule(moduleName);
            }
            moduleNames.AsParallel().WithCancellation(token).ForAll(
                moduleName =>
                {
                    // Checked per module so that a cancellation stops items PLINQ has already
                    // started.
                    token.ThrowIfCancellationRequested();
                    Microsoft.Office.Interop.Access.Module module = null;
                    try
                    {
                        // The module is fetched by name inside the try so that the finally block
                        // releases it even when building the model throws.
                        module = app.Modules[moduleName];
                        // コード取得開始
                        if (module.Type == AcModuleType.acStdModule && target.StandardModule)
                            standardModules.Add(new StandardModule(module, token));
                        else if (module.Type == AcModuleType.acClassModule && target.ClassModule)
                            classModules.Add(new ClassModule(module, token));
                        // コード取得終了
                    }
                    finally
                    {
                        if (module != null)
                        {
                            if (Marshal.IsComObject(module)) Marshal.ReleaseComObject(module);
                            module = null;
                        }
                        // 進捗状態を加算
                        progress.Report(new ReportProgressValue(fileNo, ReportProgressValue.ReportTypeEnum.CurrrentValue, ReportProgressValue.ReportTargetTypeEnum.Module, Interlocked.Increment(ref index)));
                    }
                });

            // Forces the module progress to its total after the parallel pass.
            progress.Report(new ReportProgressValue(fileNo, ReportProgressValue.ReportTypeEnum.CurrrentValue, ReportProgressValue.ReportTargetTypeEnum.Module, moduleNames.Count));

            // List<T> に変換して返す
            return ([.. standardModules], [.. classModules]);
        }
        catch (OperationCanceledException)
        {
            throw;
        }
        finally
        {
            openedModuleNames = null;
            // The VBA editor is closed on every exit path, including cancellation and errors.
            app.CloseVBE();
        }
    }

    /// <summary>
    /// These Clear methods each empty one result list in place, leaving the other lists, Target and
    /// the cache file untouched.
    /// </summary>
    public void ClearFormDesigns()
    {
        Forms.Clear();
    }

    public void ClearFormModules()
    {
        FormModules.Clear();
    }

    public void ClearReportDesigns()
    {
        Reports.Clear();
    }
    public void ClearReportModules()
    {
        ReportModules.Clear();
    }

    public void ClearStandardModules()
    {
        StandardModules.Clear();
    }

    public void ClearClassModules()
    {
        ClassModules.Clear();
    }


    /// <summary>
    /// Accessファイルをテンポラリフォルダにコピー
    /// </summary>
    /// <param name="token"></param>
    /// <returns></returns>
    public async Task<string> CopyToTempAsync(CancellationToken token, string sourceFileName = null)
    {
        // A fresh GUID in the name keeps copies of the same file apart. For example, Sales.mdb
        // becomes Sales_<guid>.accdb in the temp subfolder; the extension is always .accdb,
        // whatever the source's.
        var guid = Guid.NewGuid().ToString();

        // sourceFileName, when given, replaces OriginalFileName as the source. CacheFileName is
        // set before copying, so Dispose still deletes a partial copy left by a failed or
        // cancelled copy.
        CacheFileName = Path.Combine(GetFileTempPath(), Path.GetFileNameWithoutExtension(sourceFileName == null ? OriginalFileName : sourceFileName) + "_" + guid + ".accdb");

        // 非同期コピー処理
        using (FileStream sourceStream = new(sourceFileName == null ? OriginalFileName : sourceFileName, FileMode.Open, FileAccess.Read, FileShare.Read, bufferSize: 5242880, useAsync: true))
        using (FileStream destinationStream = new(CacheFileName, FileMode.Create, FileAccess.Write, FileShare.None, bufferSize: 5242880, useAsync: true))
        {
            // Source, destination and copy all use 5 MB buffers with asynchronous I/O.
            // ConfigureAwait(false) lets the rest of the method run off the caller's context.
            await sourceStream.CopyToAsync(destinationStream, bufferSize: 5242880, token).ConfigureAwait(false);
        }

        return CacheFileName;
    }

    /// <summary>
    /// Called on every copy and by DeleteFileTempFolder, so the folder is recreated whenever it is
    /// missing.
    /// </summary>
    public static string GetFileTempPath()
    {
        // テンポラリパスを取得し、フォルダが存在しなければ作成する
        string fileTempPath = Path.Combine(Path.GetTempPath(), FileTempFolderName);
        if (!Directory.Exists(fileTempPath))
            Directory.CreateDirectory(fileTempPath);
        return fileTempPath;
    }

    public static void DeleteFileTempFolder()
    {
        try
        {
            // Deletes the whole temp subfolder recursively, including cache copies belonging to
            // other AccessFile instances. If the folder is missing, GetFileTempPath creates it
            // first and it is then deleted.
            Directory.Delete(GetFileTempPath(), true);
        }
        catch (IOException)
        {
        }
    }

    #endregion メソッド
}
