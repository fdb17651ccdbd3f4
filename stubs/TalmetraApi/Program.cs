// Stand-in: a small working replacement of the app's back end (the API), for this machine only.
// Start: dotnet run --project stubs/TalmetraApi -- --urls http://127.0.0.1:5080 [--DataFile path]
TalmetraApi.TalmetraApiHost.Create(args).Run();
