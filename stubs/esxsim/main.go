// Stand-in for the VMware ESX host that the program manages: the ESX model of
// govmomi's simulator (Debian's golang-github-vmware-govmomi-dev) serving the
// vSphere SOAP API at https://127.0.0.1:PORT/sdk with a self-signed certificate.
// It accepts the user root with the password password alone.
package main

import (
	"crypto/tls"
	"flag"
	"fmt"
	"log"
	"net/url"

	"github.com/vmware/govmomi/simulator"
)

func main() {
	port := flag.Int("port", 8989, "port to listen on at 127.0.0.1")
	flag.Parse()

	model := simulator.ESX()
	defer model.Remove()
	if err := model.Create(); err != nil {
		log.Fatal(err)
	}
	model.Service.Listen = &url.URL{Host: fmt.Sprintf("127.0.0.1:%d", *port), User: url.UserPassword("root", "password")}
	model.Service.TLS = new(tls.Config)
	server := model.Service.NewServer()
	defer server.Close()
	fmt.Println("ESX host stand-in listening at", server.URL)
	select {}
}
