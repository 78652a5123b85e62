// REST API server replacement, the program: serves part 006's routes on the address given with --urls (default http://127.0.0.1:5080).
ApiServer.ApiServerApp.Build(args).Run();
